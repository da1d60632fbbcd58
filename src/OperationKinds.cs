namespace PrivoRio
{
    // Kinds of actions, things and transfers of the accounting part. Their codes lie apart from
    // the TypeOperation (1-17) and TypeObject (0-4) codes that the bases hold.
    public enum ОperationKind
    {
        Sale = 101,
        Purchase = 102,
        PurchaseRent = 103,
        Account = 104,
        Plan = 105
    }

    public enum typeObject
    {
        tBank = 101,
        tAccount = 102,
        tCash = 103,
        tPlan = 104
    }

    public enum typeOperation
    {
        tTransferPPMBase = 201,
        tTransferPPChAvans = 202,
        tTransferPPMAvans = 203,
        tTransferPPChBase = 204,
        tTransferBank = 205,
        tTransferPlansM = 206,
        tTransferPlansCH = 207,
        tTransferPlansFactM = 208,
        tTransferPlansFactCH = 209,
        tMemoRozMoneyKassa = 210,
        tMemoRozMoneyTransfer = 211
    }
}
