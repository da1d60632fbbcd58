using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.OleDb;

namespace PrivoRio
{
    /// <summary>
    /// Keeps the start and end bounds, their header texts and the rate-conversion scratch sums
    /// between calls, so bounds computed by one call carry over to later calls on the same
    /// instance: a make* call that finds both text bounds already set reuses them, and
    /// makeReportTurnoverPlus reads the sums that getCourse has just left in fields.
    /// </summary>
    public class Reports
    {
        /// <summary>
        /// Start bound as month-first text with literal colons, ready to go between # marks in the
        /// Jet SQL that makeReportSaldo, makeReportTurnoverPlus and makeReportOperation build. It
        /// starts empty, and the make* methods take an empty value to mean the bounds have not been
        /// computed yet on this instance.
        /// </summary>
        public string pastDay = "";
        /// <summary>
        /// End bound in the same month-first text form as pastDay; the future balance query and the
        /// future turnover windows of dataGridViewTree2 end here. It stays empty until
        /// calculatePastAndFutureTime has succeeded at least once on this instance.
        /// </summary>
        public string futureDay = "";
        /// <summary>
        /// End bound as a DateTime, used for comparisons rather than SQL: getCourse ends future
        /// revaluation here, makeReportSaldo subtracts only disposals executed up to it, and
        /// fillReport and fillReportPlan ask mainForm.getRate for the end-date rate with it.
        /// </summary>
        DateTime futureDayTrue;
        /// <summary>
        /// Start bound as a DateTime: getCourse starts past revaluation here,
        /// makeReportTurnoverPlus keeps past movements of types 1, 9 and 11 only when executed on
        /// or after it, and the fills fetch the start-date rate with it.
        /// </summary>
        DateTime pastDayTrue;

        /// <summary>
        /// Header text for Report1 and Report1Plan, produced by convertDate.convertForHeader from
        /// the accuracy setting and the start date; changeNamereportField and
        /// changeNamereportFieldPlan copy it into the grid.
        /// </summary>
        string pastDayHeader = "";
        /// <summary>
        /// Header text for the end balance columns; the header setters wrap it as "[text]?", the
        /// same bracket-and-question-mark form the other future-side columns use for their headers.
        /// </summary>
        string futureDayHeader = "";

        /// <summary>
        /// Helper instances owned by this object; the methods here go through them for date
        /// conversion and formatting, single-value database lookups and localized text instead of
        /// creating their own.
        /// </summary>
        ConvertDateToString convertDate = new ConvertDateToString();
        WriteAction writeOperation = new WriteAction();
        SelectFromBase getFromBase = new SelectFromBase();
        /// <summary>
        /// getCulture.getMessage returns localized text by number: number 1 is the caption of every
        /// error box in this class, and 408 is the label of the tree row that groups objects whose
        /// group value is blank.
        /// </summary>
        Culture getCulture = new Culture();

        /// <summary>
        /// Accuracy string last passed to makeReport. makeReportPlan and makeReport2 hand this
        /// stored value, not one of their own, to calculatePastAndFutureTime, so until makeReport
        /// has run on this instance they pass the empty string.
        /// </summary>
        string _accurate = "";

        /// <summary>
        /// The current object's measurement converted at getCourse's start-date rate (curSum × rate
        /// at dateMin). makeReportTurnoverPlus reads it right after each getCourse call to add the
        /// converted amount as a turnover entry; another getCourse call in between would replace
        /// it.
        /// </summary>
        double curSumPlus = 0;
        /// <summary>
        /// The same measurement converted at getCourse's end-date rate. getCourse returns
        /// curSumMinus − curSumPlus as the rate difference, and case 4 of makeReportTurnoverPlus
        /// adds curSumPlus − curSumMinus as a net turnover.
        /// </summary>
        double curSumMinus = 0;

        /// <summary>
        /// Measurement of the object being read in makeReportTurnoverPlus. It is overwritten only
        /// when that object's measurement cell is non-empty, so a row with an empty value keeps the
        /// previous object's figure; fillReport zeroes it once before its row loop.
        /// </summary>
        double tempMeasuringParameterPlus = 0;
        /// <summary>
        /// Measurement of an object taken out by the same operation that brought the current object
        /// in, set in case 4 of makeReportTurnoverPlus; when several such objects exist, the last
        /// one read is what remains.
        /// </summary>
        double tempMeasuringParameterMinus = 0;

        //
        // Подготовка колонки отчета «Отчет1»
        //

        public void makeReport(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            // Adds the eleven fact report columns to dataGridViewTree, all hidden, resolves the
            // bounds when they are still empty and applies the fact styling. removeReport is the
            // counterpart that takes the columns out and clears reportYes again.
            try
            {
                // Only the catch block below restores the default cursor; on success the wait
                // cursor stays until a later call, such as the end of fillReport, sets it back.
                mainForm.Cursor = Cursors.WaitCursor;

                // Set before any column exists, so designReport, visibleReport, clearReport and
                // fillReport treat the fact columns as present from here on, even if a later step
                // throws and leaves some columns unadded.
                mainForm.reportYes = true;
                // Stored for makeReportPlan and makeReport2, which take no accuracy argument and
                // pass this value to calculatePastAndFutureTime instead.
                _accurate = accurate;

                // Messages 358 to 361 are the header texts of the four past-side turnover columns;
                // each one is reused inside "[...]?" for the matching future-side column further
                // down, so both sides stay in step when the texts change.
                string messageReport1 = getCulture.getMessage(358);
                string messageReport2 = getCulture.getMessage(359);
                string messageReport3 = getCulture.getMessage(360);
                string messageReport4 = getCulture.getMessage(361);

                // Поля Объектов

                DataGridViewColumn Report1 = new DataGridViewTextBoxColumn();
                // Report1, the start balance, gets no header text here; changeNamereportField sets
                // it from pastDayHeader on each fillReport. Type.GetType("System.Double") resolves
                // to the same type as typeof(double), so the column carries double values.
                Report1.ValueType = Type.GetType("System.Double");
                Report1.Name = "Report1";
                Report1.DataPropertyName = "Report1";
                // Fact columns ask for odd display positions 3, 5, … 23, and makeReportPlan gives
                // each Plan twin the even position one below, so with both sets shown every plan
                // column sits just left of its fact counterpart.
                Report1.DisplayIndex = 3;
                // Added first and hidden right after; visibleReport decides later which columns to
                // show, from the switches preVisibleReport loads out of Parameter.
                mainForm.dataGridViewTree.Columns.Add(Report1);
                Report1.Visible = false;

                DataGridViewColumn Report2 = new DataGridViewTextBoxColumn();
                Report2.ValueType = Type.GetType("System.Double");
                Report2.Name = "Report2";
                Report2.DataPropertyName = "Report2";
                // Report2 is past incoming turnover, filled by makeReportTurnoverPlus;
                // calcFieldReport adds it into the Report3 derivation and subtracts Report3 from
                // it for Report4.
                Report2.HeaderText = messageReport1;
                Report2.DisplayIndex = 5;
                mainForm.dataGridViewTree.Columns.Add(Report2);
                Report2.Visible = false;

                DataGridViewColumn Report4 = new DataGridViewTextBoxColumn();
                Report4.ValueType = Type.GetType("System.Double");
                Report4.Name = "Report4";
                Report4.DataPropertyName = "Report4";
                // Report4 is the past total, computed by calcFieldReport as Report2 − Report3;
                // visibleReport hides Report2 and Report3 whenever the past total switch is 1, so
                // the total stands in for the pair.
                Report4.HeaderText = messageReport2;
                Report4.DisplayIndex = 7;
                mainForm.dataGridViewTree.Columns.Add(Report4);
                Report4.Visible = false;

                //Курсовые разницы
                DataGridViewColumn Report22 = new DataGridViewTextBoxColumn();
                // Report22 holds the past rate difference: makeReportSaldo writes the
                // start-balance revaluation here and makeReportTurnoverPlus then adds the turnover
                // revaluation on top of it.
                Report22.ValueType = Type.GetType("System.Double");
                Report22.Name = "Report22";
                Report22.DataPropertyName = "Report22";
                Report22.HeaderText = messageReport3;
                // Position 9 puts the past rate difference between the past total (7) and the past
                // outgoing column (11), in the order start, incoming, total, rate difference,
                // outgoing, current balance.
                Report22.DisplayIndex = 9;
                mainForm.dataGridViewTree.Columns.Add(Report22);
                Report22.Visible = false;

                DataGridViewColumn Report3 = new DataGridViewTextBoxColumn();
                // Report3 is the past outgoing turnover; it is not queried but derived by
                // calcFieldReport from the start balance, incoming turnover, rate difference and
                // current balance.
                Report3.ValueType = Type.GetType("System.Double");
                Report3.Name = "Report3";
                Report3.DataPropertyName = "Report3";
                Report3.HeaderText = messageReport4;
                Report3.DisplayIndex = 11;
                mainForm.dataGridViewTree.Columns.Add(Report3);
                Report3.Visible = false;

                DataGridViewColumn Report5 = new DataGridViewTextBoxColumn();
                // Report5 is the balance at the picker moment; changeNamereportField sets its
                // header to the picker date formatted by convertToPattern.
                Report5.ValueType = Type.GetType("System.Double");
                Report5.Name = "Report5";
                Report5.DataPropertyName = "Report5";
                Report5.DisplayIndex = 13;
                mainForm.dataGridViewTree.Columns.Add(Report5);
                // A bold header sets the current balance apart from the turnover columns; the last
                // Font argument is the GDI character-set byte.
                Report5.HeaderCell.Style.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                Report5.Visible = false;

                DataGridViewColumn Report6 = new DataGridViewTextBoxColumn();
                // Report6 is future incoming turnover; the "[...]?" header marks columns whose
                // values lie after the picker moment.
                Report6.ValueType = Type.GetType("System.Double");
                Report6.Name = "Report6";
                Report6.DataPropertyName = "Report6";
                Report6.HeaderText = "[" + messageReport1 + "]?";
                Report6.DisplayIndex = 15;
                mainForm.dataGridViewTree.Columns.Add(Report6);
                Report6.Visible = false;

                DataGridViewColumn Report8 = new DataGridViewTextBoxColumn();
                // Report8 is the future total, computed by calcFieldReport as Report6 − Report7
                // after Report7 has been derived.
                Report8.ValueType = Type.GetType("System.Double");
                Report8.Name = "Report8";
                Report8.DataPropertyName = "Report8";
                Report8.HeaderText = "[" + messageReport2 + "]?";
                Report8.DisplayIndex = 17;
                mainForm.dataGridViewTree.Columns.Add(Report8);
                Report8.Visible = false;

                DataGridViewColumn Report23 = new DataGridViewTextBoxColumn();
                // Report23 holds the future rate difference, filled like Report22 but for the span
                // from the picker moment to the end bound.
                Report23.ValueType = Type.GetType("System.Double");
                Report23.Name = "Report23";
                Report23.DataPropertyName = "Report23";
                Report23.HeaderText = "[" + messageReport3 + "]?";
                Report23.DisplayIndex = 19;
                mainForm.dataGridViewTree.Columns.Add(Report23);
                Report23.Visible = false;

                DataGridViewColumn Report7 = new DataGridViewTextBoxColumn();
                // Report7 is future outgoing turnover, derived by calcFieldReport as Report5 +
                // Report6 + Report23 − Report9.
                Report7.ValueType = Type.GetType("System.Double");
                Report7.Name = "Report7";
                Report7.DataPropertyName = "Report7";
                Report7.HeaderText = "[" + messageReport4 + "]?";
                Report7.DisplayIndex = 21;
                mainForm.dataGridViewTree.Columns.Add(Report7);
                Report7.Visible = false;

                DataGridViewColumn Report9 = new DataGridViewTextBoxColumn();
                // Report9 is the balance at the end bound; changeNamereportField gives it the
                // header "[futureDayHeader]?".
                Report9.ValueType = Type.GetType("System.Double");
                Report9.Name = "Report9";
                Report9.DataPropertyName = "Report9";
                Report9.DisplayIndex = 23;
                mainForm.dataGridViewTree.Columns.Add(Report9);
                Report9.Visible = false;

                // Bounds are computed here only while either text bound is still empty; once both
                // are set, later make* calls keep them, while fillReport recomputes them on every
                // run.
                if (pastDay == ""||futureDay == "")
                {
                    // Uses this call's own accurate argument, which was also stored in _accurate
                    // above.
                    calculatePastAndFutureTime(connection, mainForm, accurate);
                }

                // designReport checks reportYes, which was set at the top of this method, so on
                // this path the styling runs.
                designReport(mainForm);
            }
            catch (Exception eError)
            {
                // A failure after some columns were added leaves those columns in the grid and
                // reportYes set; the message shows the exception text under caption message 1.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        //  Подготовка колонки отчета «ПланФакт»
        //
        public void makeReportPlan(OleDbConnection connection, MainForm mainForm)
        {
            // Plan counterpart of makeReport: adds the eleven Plan columns to dataGridViewTree at
            // the even display positions, hidden, resolves the bounds when they are empty and
            // styles the columns through designReportPlan.
            try
            {
                mainForm.Cursor = Cursors.WaitCursor;

                // Gates designReportPlan, visibleReportPlan, clearReportPlan and fillReportPlan.
                // removeReportPlan does not read it, but clears it after a full removal.
                mainForm.reportYesPlan = true;

                // The same four header texts as the fact columns, so plan and fact twins share a
                // header and are told apart by their colours.
                string messageReport1 = getCulture.getMessage(358);
                string messageReport2 = getCulture.getMessage(359);
                string messageReport3 = getCulture.getMessage(360);
                string messageReport4 = getCulture.getMessage(361);


                DataGridViewColumn Report1Plan = new DataGridViewTextBoxColumn();
                // Report1Plan, the start balance of plan objects, gets its header later from
                // changeNamereportFieldPlan.
                Report1Plan.ValueType = Type.GetType("System.Double");
                Report1Plan.Name = "Report1Plan";
                Report1Plan.DataPropertyName = "Report1Plan";
                Report1Plan.DisplayIndex = 2;
                mainForm.dataGridViewTree.Columns.Add(Report1Plan);
                Report1Plan.Visible = false;

                DataGridViewColumn Report2Plan = new DataGridViewTextBoxColumn();
                // Report2Plan is past incoming turnover of plan objects, read by calcFieldReport
                // with the "Plan" suffix.
                Report2Plan.ValueType = Type.GetType("System.Double");
                Report2Plan.Name = "Report2Plan";
                Report2Plan.DataPropertyName = "Report2Plan";
                Report2Plan.HeaderText = messageReport1;
                Report2Plan.DisplayIndex = 4;
                mainForm.dataGridViewTree.Columns.Add(Report2Plan);
                Report2Plan.Visible = false;

                DataGridViewColumn Report4Plan = new DataGridViewTextBoxColumn();
                // Report4Plan is the past plan total, Report2Plan − Report3Plan.
                Report4Plan.ValueType = Type.GetType("System.Double");
                Report4Plan.Name = "Report4Plan";
                Report4Plan.DataPropertyName = "Report4Plan";
                Report4Plan.HeaderText = messageReport2;
                Report4Plan.DisplayIndex = 6;
                mainForm.dataGridViewTree.Columns.Add(Report4Plan);
                Report4Plan.Visible = false;

                DataGridViewColumn Report22Plan = new DataGridViewTextBoxColumn();
                // Report22Plan is the plan start-side rate difference; makeReportSaldo writes it
                // and makeReportTurnoverPlus adds to it.
                Report22Plan.ValueType = Type.GetType("System.Double");
                Report22Plan.Name = "Report22Plan";
                Report22Plan.DataPropertyName = "Report22Plan";
                Report22Plan.HeaderText = messageReport3;
                Report22Plan.DisplayIndex = 8;
                mainForm.dataGridViewTree.Columns.Add(Report22Plan);
                Report22Plan.Visible = false;

                DataGridViewColumn Report3Plan = new DataGridViewTextBoxColumn();
                // Report3Plan is derived past outgoing turnover for plan objects.
                Report3Plan.ValueType = Type.GetType("System.Double");
                Report3Plan.Name = "Report3Plan";
                Report3Plan.DataPropertyName = "Report3Plan";
                Report3Plan.HeaderText = messageReport4;
                Report3Plan.DisplayIndex = 10;
                mainForm.dataGridViewTree.Columns.Add(Report3Plan);
                Report3Plan.Visible = false;

                DataGridViewColumn Report5Plan = new DataGridViewTextBoxColumn();
                // Report5Plan is the plan balance at the picker moment; grayForEmptyToday reads it
                // to dim rows in plan view.
                Report5Plan.ValueType = Type.GetType("System.Double");
                Report5Plan.Name = "Report5Plan";
                Report5Plan.DataPropertyName = "Report5Plan";
                Report5Plan.DisplayIndex = 12;
                mainForm.dataGridViewTree.Columns.Add(Report5Plan);
                // Bold header for the plan balance at the picker moment, matching Report5.
                Report5Plan.HeaderCell.Style.Font = new System.Drawing.Font("Segoe UI Semibold", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
                Report5Plan.Visible = false;

                DataGridViewColumn Report6Plan = new DataGridViewTextBoxColumn();
                // Report6Plan is future incoming turnover of plan objects.
                Report6Plan.ValueType = Type.GetType("System.Double");
                Report6Plan.Name = "Report6Plan";
                Report6Plan.DataPropertyName = "Report6Plan";
                Report6Plan.HeaderText = "[" + messageReport1 + "]?";
                Report6Plan.DisplayIndex = 14;
                mainForm.dataGridViewTree.Columns.Add(Report6Plan);
                Report6Plan.Visible = false;

                DataGridViewColumn Report8Plan = new DataGridViewTextBoxColumn();
                // Report8Plan is the future plan total, Report6Plan − Report7Plan.
                Report8Plan.ValueType = Type.GetType("System.Double");
                Report8Plan.Name = "Report8Plan";
                Report8Plan.DataPropertyName = "Report8Plan";
                Report8Plan.HeaderText = "[" + messageReport2 + "]?";
                Report8Plan.DisplayIndex = 16;
                mainForm.dataGridViewTree.Columns.Add(Report8Plan);
                Report8Plan.Visible = false;

                DataGridViewColumn Report23Plan = new DataGridViewTextBoxColumn();
                // Report23Plan is the plan end-side rate difference.
                Report23Plan.ValueType = Type.GetType("System.Double");
                Report23Plan.Name = "Report23Plan";
                Report23Plan.DataPropertyName = "Report23Plan";
                Report23Plan.HeaderText = "[" + messageReport3 + "]?";
                Report23Plan.DisplayIndex = 18;
                mainForm.dataGridViewTree.Columns.Add(Report23Plan);
                Report23Plan.Visible = false;

                DataGridViewColumn Report7Plan = new DataGridViewTextBoxColumn();
                // Report7Plan is derived future outgoing turnover for plan objects.
                Report7Plan.ValueType = Type.GetType("System.Double");
                Report7Plan.Name = "Report7Plan";
                Report7Plan.DataPropertyName = "Report7Plan";
                Report7Plan.HeaderText = "[" + messageReport4 + "]?";
                Report7Plan.DisplayIndex = 20;
                mainForm.dataGridViewTree.Columns.Add(Report7Plan);
                Report7Plan.Visible = false;

                DataGridViewColumn Report9Plan = new DataGridViewTextBoxColumn();
                // Report9Plan is the plan balance at the end bound.
                Report9Plan.ValueType = Type.GetType("System.Double");
                Report9Plan.Name = "Report9Plan";
                Report9Plan.DataPropertyName = "Report9Plan";
                Report9Plan.DisplayIndex = 22;
                mainForm.dataGridViewTree.Columns.Add(Report9Plan);
                Report9Plan.Visible = false;

                // Passes _accurate, the value stored by the last makeReport call, rather than an
                // accuracy argument of its own; before any makeReport call that is the empty
                // string.
                if (pastDay == ""||futureDay == "")
                {
                    calculatePastAndFutureTime(connection, mainForm, _accurate);
                }

                // designReportPlan reads reportYesPlan, set at the top of this method.
                designReportPlan(mainForm);
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        //  Подготовка колонки отчета «Отчет»2
        //
        public void makeReport2(OleDbConnection connection, MainForm mainForm)
        {
            // Adds six fact columns to dataGridViewTree2, past incoming, outgoing and total
            // turnover (Report10 to Report12) and their future counterparts (Report13 to
            // Report15), all hidden, then resolves the bounds when empty and styles the columns.
            try
            {
                mainForm.Cursor = Cursors.WaitCursor;

                // Gates visibleReport2, clearReport2, removeReport2 and fillReport2.
                mainForm.reportYes2 = true;

                // Messages 364 to 366 are the headers of the incoming, outgoing and total columns;
                // the future ones reuse them in "[...]?" form.
                string messageReport1 = getCulture.getMessage(364);
                string messageReport2 = getCulture.getMessage(365);
                string messageReport3 = getCulture.getMessage(366);

                DataGridViewColumn Report10 = new DataGridViewTextBoxColumn();
                Report10.ValueType = Type.GetType("System.Double");
                Report10.Name = "Report10";
                Report10.DataPropertyName = "Report10";
                Report10.HeaderText = messageReport1;
                // Fact columns of the second grid take odd positions 3 to 13; makeReport2Plan puts
                // its twins on the even positions 2 to 12, so each plan column sits just left of
                // its fact counterpart.
                Report10.DisplayIndex = 3;
                mainForm.dataGridViewTree2.Columns.Add(Report10);
                Report10.Visible = false;

                // Report11 is past outgoing turnover, summed by makeReportOperation over objects
                // on the minus side of each operation.
                DataGridViewColumn Report11 = new DataGridViewTextBoxColumn();
                Report11.ValueType = Type.GetType("System.Double");
                Report11.Name = "Report11";
                Report11.DataPropertyName = "Report11";
                Report11.HeaderText = messageReport2;
                Report11.DisplayIndex = 5;
                mainForm.dataGridViewTree2.Columns.Add(Report11);
                Report11.Visible = false;

                // Report12 is the past total, computed in fillReport2 as Report10 − Report11
                // rather than queried.
                DataGridViewColumn Report12 = new DataGridViewTextBoxColumn();
                Report12.ValueType = Type.GetType("System.Double");
                Report12.Name = "Report12";
                Report12.DataPropertyName = "Report12";
                Report12.HeaderText = messageReport3;
                Report12.DisplayIndex = 7;
                mainForm.dataGridViewTree2.Columns.Add(Report12);
                Report12.Visible = false;

                // Report13 is future incoming turnover, from the picker moment to the end bound.
                DataGridViewColumn Report13 = new DataGridViewTextBoxColumn();
                Report13.ValueType = Type.GetType("System.Double");
                Report13.Name = "Report13";
                Report13.DataPropertyName = "Report13";
                Report13.HeaderText = "[" + messageReport1 + "]?";
                Report13.DisplayIndex = 9;
                mainForm.dataGridViewTree2.Columns.Add(Report13);
                Report13.Visible = false;

                // Report14 is future outgoing turnover over the same window.
                DataGridViewColumn Report14 = new DataGridViewTextBoxColumn();
                Report14.ValueType = Type.GetType("System.Double");
                Report14.Name = "Report14";
                Report14.DataPropertyName = "Report14";
                Report14.HeaderText = "[" + messageReport2 + "]?";
                Report14.DisplayIndex = 11;
                mainForm.dataGridViewTree2.Columns.Add(Report14);
                Report14.Visible = false;

                // Report15 is the future total, Report13 − Report14, computed in fillReport2.
                DataGridViewColumn Report15 = new DataGridViewTextBoxColumn();
                Report15.ValueType = Type.GetType("System.Double");
                Report15.Name = "Report15";
                Report15.DataPropertyName = "Report15";
                Report15.HeaderText = "[" + messageReport3 + "]?";
                Report15.DisplayIndex = 13;
                mainForm.dataGridViewTree2.Columns.Add(Report15);
                Report15.Visible = false;

                // Same first-use check as makeReport; the accuracy passed is the stored _accurate.
                if (pastDay == "" || futureDay == "")
                {
                    calculatePastAndFutureTime(connection, mainForm, _accurate);
                }

                // designReport2 runs its styling only when mainForm.reportYesPlan is set and skips
                // any of the six columns that is absent.
                designReport2(mainForm);
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        //  Подготовка колонки отчета «Отчет»2
        //
        public void makeReport2Plan(OleDbConnection connection, MainForm mainForm)
        {
            // Adds the six Plan twins to dataGridViewTree2 and styles them. It does not resolve
            // the bounds itself; fillReport2Plan uses pastDay and futureDay as the last
            // calculatePastAndFutureTime call left them, and they are empty text if none has run
            // on this instance.
            try
            {
                mainForm.Cursor = Cursors.WaitCursor;

                // Gates designReport2Plan, visibleReport2Plan, clearReport2Plan, removeReport2Plan
                // and fillReport2Plan.
                mainForm.reportYes2Plan = true;

                string messageReport1 = getCulture.getMessage(364);
                string messageReport2 = getCulture.getMessage(365);
                string messageReport3 = getCulture.getMessage(366);

                // Report16Plan to Report18Plan are past plan turnovers: incoming, outgoing and
                // their difference.
                DataGridViewColumn Report16Plan = new DataGridViewTextBoxColumn();
                Report16Plan.ValueType = Type.GetType("System.Double");
                Report16Plan.Name = "Report16Plan";
                Report16Plan.DataPropertyName = "Report16Plan";
                Report16Plan.HeaderText = messageReport1;
                Report16Plan.DisplayIndex = 2;
                mainForm.dataGridViewTree2.Columns.Add(Report16Plan);
                Report16Plan.Visible = false;

                // Report17Plan is past outgoing plan turnover.
                DataGridViewColumn Report17Plan = new DataGridViewTextBoxColumn();
                Report17Plan.ValueType = Type.GetType("System.Double");
                Report17Plan.Name = "Report17Plan";
                Report17Plan.DataPropertyName = "Report17Plan";
                Report17Plan.HeaderText = messageReport2;
                Report17Plan.DisplayIndex = 4;
                mainForm.dataGridViewTree2.Columns.Add(Report17Plan);
                Report17Plan.Visible = false;

                // Report18Plan is filled by fillReport2Plan as Report16Plan − Report17Plan.
                DataGridViewColumn Report18Plan = new DataGridViewTextBoxColumn();
                Report18Plan.ValueType = Type.GetType("System.Double");
                Report18Plan.Name = "Report18Plan";
                Report18Plan.DataPropertyName = "Report18Plan";
                Report18Plan.HeaderText = messageReport3;
                Report18Plan.DisplayIndex = 6;
                mainForm.dataGridViewTree2.Columns.Add(Report18Plan);
                Report18Plan.Visible = false;

                // Report19Plan to Report21Plan are the future plan turnovers; Report21Plan is
                // filled as Report19Plan − Report20Plan.
                DataGridViewColumn Report19Plan = new DataGridViewTextBoxColumn();
                Report19Plan.ValueType = Type.GetType("System.Double");
                Report19Plan.Name = "Report19Plan";
                Report19Plan.DataPropertyName = "Report19Plan";
                Report19Plan.HeaderText = "[" + messageReport1 + "]?";
                Report19Plan.DisplayIndex = 8;
                mainForm.dataGridViewTree2.Columns.Add(Report19Plan);
                Report19Plan.Visible = false;

                // Report20Plan is future outgoing plan turnover.
                DataGridViewColumn Report20Plan = new DataGridViewTextBoxColumn();
                Report20Plan.ValueType = Type.GetType("System.Double");
                Report20Plan.Name = "Report20Plan";
                Report20Plan.DataPropertyName = "Report20Plan";
                Report20Plan.HeaderText = "[" + messageReport2 + "]?";
                Report20Plan.DisplayIndex = 10;
                mainForm.dataGridViewTree2.Columns.Add(Report20Plan);
                Report20Plan.Visible = false;

                // Report21Plan is the future plan total.
                DataGridViewColumn Report21Plan = new DataGridViewTextBoxColumn();
                Report21Plan.ValueType = Type.GetType("System.Double");
                Report21Plan.Name = "Report21Plan";
                Report21Plan.DataPropertyName = "Report21Plan";
                Report21Plan.HeaderText = "[" + messageReport3 + "]?";
                Report21Plan.DisplayIndex = 12;
                mainForm.dataGridViewTree2.Columns.Add(Report21Plan);
                Report21Plan.Visible = false;

                // The styling needs reportYes2Plan, set at the top of this method.
                designReport2Plan(mainForm);
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Derives the start and end bounds from the picker date and the DefaultPast and
        /// DefaultFuture settings in Parameter, and stores each bound in three forms: DateTime
        /// (pastDayTrue, futureDayTrue), SQL text (pastDay, futureDay) and header text. Mode codes
        /// are "0" year, "1" month, "2" the picker's Monday-to-Sunday week, "3" a day count and "4"
        /// a stored date; any other code leaves the convertToDate(accurate) value. An exception
        /// partway leaves the fields set by earlier steps updated and the rest unchanged.
        /// </summary>
        public void calculatePastAndFutureTime(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            try
            {
                // Reads every Parameter row and picks out four names; when a name appears more
                // than once, the last row read wins.
                OleDbCommand command2 = new OleDbCommand("SELECT * FROM Parameter", connection);

                OleDbDataReader reader2 = command2.ExecuteReader();

                // null rather than "", so a missing DefaultPast or DefaultFuture row matches none
                // of the mode tests below and the fallback date is used.
                string defaultPast = null;
                string defaultFuture = null;

                // Day offsets for mode "3"; 0 when the rows are absent, which puts mode 3 on the
                // picker moment itself. Convert.ToInt32 throws on non-numeric text, and the catch
                // then leaves all six bound fields untouched, since none has been assigned yet.
                int defaultNumericPast = 0;
                int defaultNumericFuture = 0;

                while (reader2.Read())
                {
                    if (reader2["NameParameter"].ToString() == "DefaultPast")
                    {
                        defaultPast = reader2["ValueParameter"].ToString();
                    }
                    if (reader2["NameParameter"].ToString() == "DefaultFuture")
                    {
                        defaultFuture = reader2["ValueParameter"].ToString();
                    }

                    if (reader2["NameParameter"].ToString() == "DefaultNumericPast")
                    {
                        defaultNumericPast = Convert.ToInt32(reader2["ValueParameter"].ToString());
                    }
                    if (reader2["NameParameter"].ToString() == "DefaultNumericFuture")
                    {
                        defaultNumericFuture = Convert.ToInt32(reader2["ValueParameter"].ToString());
                    }
                }
                // Closed before getFromBase runs its own queries on the same connection in mode
                // "4".
                reader2.Close();

                // Every mode is measured from the picker value, not from the system clock, so
                // moving the picker moves both bounds.
                DateTime pickerDate = mainForm.dateTimePicker.Value;
                // Fallback when the mode code matches none of the branches; both bounds start from
                // the same convertToDate(accurate) value.
                DateTime tempDate1 = convertDate.convertToDate(accurate);
                DateTime tempDate2 = convertDate.convertToDate(accurate);

                // Mode "0": midnight on 1 January of the picker's year.
                if (defaultPast == "0")
                {
                    tempDate1 = new DateTime(pickerDate.Year, 1, 1, 0, 0, 0);
                }
                else if (defaultPast == "1")
                {
                    tempDate1 = new DateTime(pickerDate.Year, pickerDate.Month, 1, 0, 0, 0);
                }
                else if (defaultPast == "2")
                {
                    // Formatting to "dd-MM-yyyy" and parsing back with the invariant culture
                    // strips the time of day, so the Monday found below is at midnight.
                    string str = pickerDate.ToString("dd-MM-yyyy");
                    DateTime tempDate11 = DateTime.ParseExact(str, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    // Steps i = 0, −1, … −6 over the picker's day and the six before it; exactly
                    // one of seven consecutive days is a Monday, so one match sets tempDate1. A
                    // Thursday picker matches at i = −3; a Monday picker matches at i = 0 and
                    // keeps its own date.
                    for (int i = 0; i > -7; i--)
                    {
                        if (tempDate11.AddDays(i).DayOfWeek == DayOfWeek.Monday)
                        {
                            tempDate1 = tempDate11.AddDays(i);
                        }
                    }
                }
                else if (defaultPast == "3")
                {
                    // Mode "3": the picker moved back DefaultNumericPast days, keeping its time of
                    // day; with 10 the start is ten days earlier at the same clock time.
                    tempDate1 = pickerDate.AddDays(-(defaultNumericPast));
                }
                else if (defaultPast == "4")
                {
                    // Mode "4": a fixed start stored in Parameter under PastDateTimePicker,
                    // fetched through getFromBase.getDateTime.
                    tempDate1 = getFromBase.getDateTime(connection, "Parameter", " WHERE NameParameter LIKE \"PastDateTimePicker\"", "ValueParameter", null);
                }

                // The ToString/Parse round trip in the current culture drops fractional seconds,
                // so pastDayTrue compares at whole-second precision like the SQL text does.
                pastDayTrue = DateTime.Parse(tempDate1.ToString());
                // Month first with quoted colons, so the text does not follow the current
                // culture's time separator; the queries put it between # marks as a date literal.
                pastDay = tempDate1.ToString("MM-dd-yyyy HH':'mm':'ss");
                // Header text for the start balance column, formatted by convertForHeader for the
                // chosen accuracy.
                pastDayHeader = convertDate.convertForHeader(accurate, tempDate1);

                // -- Будущее

                if (defaultFuture == "0")
                {
                    // Mode "0": 23:59:59 on 31 December of the picker's year, so comparisons using
                    // <= take in that whole last day to the second.
                    tempDate2 = new DateTime(pickerDate.Year, 12, 31, 23, 59, 59);
                }
                else if (defaultFuture == "1")
                {
                    // Mode "1": the last day of the picker's month at 23:59:59; DaysInMonth
                    // accounts for the month's length, giving 29 for February in a leap year and
                    // 28 otherwise.
                    tempDate2 = new DateTime(pickerDate.Year, pickerDate.Month, DateTime.DaysInMonth(pickerDate.Year, pickerDate.Month), 23, 59, 59);
                }
                else if (defaultFuture == "2")
                {
                    // The same time-stripping round trip as the start week, so the Sunday found
                    // below is at 00:00:00, unlike modes "0" and "1", which end at 23:59:59.
                    string str = pickerDate.ToString("dd-MM-yyyy");
                    DateTime tempDate11 = DateTime.ParseExact(str, "dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

                    // Steps forward i = 0 … 6; a Thursday picker matches Sunday at i = 3, and a
                    // Sunday picker matches at i = 0.
                    for (int i = 0; i < 7; i++)
                    {
                        if (tempDate11.AddDays(i).DayOfWeek == DayOfWeek.Sunday)
                        {
                            tempDate2 = tempDate11.AddDays(i);
                        }
                    }
                }
                else if (defaultFuture == "3")
                {
                    // Mode "3": the picker plus DefaultNumericFuture days, with its time of day
                    // kept.
                    tempDate2 = pickerDate.AddDays((defaultNumericFuture));
                }
                else if (defaultFuture == "4")
                {
                    // Mode "4": a stored end under FutureDateTimePicker.
                    tempDate2 = getFromBase.getDateTime(connection, "Parameter", " WHERE NameParameter LIKE \"FutureDateTimePicker\"", "ValueParameter", null);
                }

                // The same whole-second round trip as pastDayTrue; futureDay below uses the same
                // month-first literal format as pastDay.
                futureDayTrue = DateTime.Parse(tempDate2.ToString());
                futureDay = tempDate2.ToString("MM-dd-yyyy HH':'mm':'ss");
                // Header text for the end balance column; the header setters add the brackets and
                // question mark.
                futureDayHeader = convertDate.convertForHeader(accurate, tempDate2);
            }
            catch (Exception eError)
            {
                // The bounds keep whatever values were set before the failure, and the make*
                // callers go on to style their columns afterwards.
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Назначение цвета полям Отчет
        //
        public void designReport(MainForm mainForm)
        {
            // Styles the eleven fact columns of dataGridViewTree: right-aligned, read-only,
            // control background, with Report5 set apart in Gainsboro. It does nothing unless
            // reportYes is set.
            try
            {
                if (mainForm.reportYes)
                {
                    // Header back colours are ignored while the grid draws headers with visual
                    // styles, so this must be off for the HeaderCell colours below to show.
                    mainForm.dataGridViewTree.EnableHeadersVisualStyles = false;

                    // Columns[name] returns null for an absent column, so a missing fact column
                    // throws on the property access and the catch shows the error, leaving the
                    // remaining columns unstyled.
                    mainForm.dataGridViewTree.Columns["Report1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // ReadOnly only blocks editing through the grid; the fill methods still write
                    // Value directly.
                    mainForm.dataGridViewTree.Columns["Report1"].ReadOnly = true;
                    // Control.DefaultBackColor is the system control colour, so fact columns look
                    // like the surrounding form, while plan columns use Khaki.
                    mainForm.dataGridViewTree.Columns["Report1"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report1"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report2"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report2"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report2"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report3"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report3"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report3"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report4"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report4"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report4"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report4"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report5"].ReadOnly = true;
                    // Gainsboro on cells and header marks the current balance; every other fact
                    // column uses the default control colour.
                    mainForm.dataGridViewTree.Columns["Report5"].DefaultCellStyle.BackColor = Color.Gainsboro;
                    mainForm.dataGridViewTree.Columns["Report5"].HeaderCell.Style.BackColor = Color.Gainsboro;

                    mainForm.dataGridViewTree.Columns["Report6"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report6"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report6"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report6"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report7"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report7"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report7"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report7"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report8"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report8"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report8"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report8"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report9"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report9"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report9"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report9"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    // The two rate-difference columns get the same plain styling as the turnover
                    // columns.
                    mainForm.dataGridViewTree.Columns["Report22"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report22"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report22"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report22"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;

                    mainForm.dataGridViewTree.Columns["Report23"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report23"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report23"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                    mainForm.dataGridViewTree.Columns["Report23"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Назначение цвета полям ПланФакт
        //
        public void designReportPlan(MainForm mainForm)
        {
            // Styles the eleven Plan columns like designReport but in Khaki, with Report5Plan in
            // Gold; it runs only when reportYesPlan is set.
            try
            {
                if (mainForm.reportYesPlan)
                {
                    // No column is null-checked here, so the first absent Plan column throws and
                    // the catch leaves the rest unstyled.
                    mainForm.dataGridViewTree.Columns["Report1Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report1Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report1Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report1Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report2Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report2Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report2Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report2Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report3Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report3Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report3Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report3Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report4Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report4Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report4Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report4Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report5Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report5Plan"].ReadOnly = true;
                    // Gold marks the plan balance at the picker moment, as Gainsboro does for
                    // Report5.
                    mainForm.dataGridViewTree.Columns["Report5Plan"].DefaultCellStyle.BackColor = Color.Gold;
                    mainForm.dataGridViewTree.Columns["Report5Plan"].HeaderCell.Style.BackColor = Color.Gold;

                    mainForm.dataGridViewTree.Columns["Report6Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report6Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report6Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report6Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report7Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report7Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report7Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report7Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report8Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report8Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report8Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report8Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report9Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report9Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report9Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report9Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report22Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report22Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report22Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report22Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree.Columns["Report23Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree.Columns["Report23Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree.Columns["Report23Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree.Columns["Report23Plan"].HeaderCell.Style.BackColor = Color.Khaki;
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Назначение цвета полям грида «Отчет»
        //
        public void designReport2(MainForm mainForm)
        {
            // Styles the six fact columns of dataGridViewTree2. Its gate is reportYesPlan, and
            // each column is null-checked, so any of them may be absent. The colour depends on the
            // view: Khaki in plan view outside joint mode, the control default otherwise.
            try
            {
                if (mainForm.reportYesPlan)
                {
                    // Needed for the header back colours below to take effect, as in designReport.
                    mainForm.dataGridViewTree2.EnableHeadersVisualStyles = false;

                    if (mainForm.dataGridViewTree2.Columns["Report10"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report10"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report10"].ReadOnly = true;
                        // Khaki only when the fact menu item is unchecked and
                        // jointPlanFactParameter is 0; checking the item or switching joint mode
                        // on gives the default colour.
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report10"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report10"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report10"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report10"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }

                    if (mainForm.dataGridViewTree2.Columns["Report11"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report11"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report11"].ReadOnly = true;
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report11"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report11"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report11"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report11"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }

                    if (mainForm.dataGridViewTree2.Columns["Report12"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report12"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report12"].ReadOnly = true;
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report12"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report12"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report12"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report12"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }

                    if (mainForm.dataGridViewTree2.Columns["Report13"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report13"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report13"].ReadOnly = true;
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report13"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report13"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report13"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report13"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }

                    if (mainForm.dataGridViewTree2.Columns["Report14"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report14"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report14"].ReadOnly = true;
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report14"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report14"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report14"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report14"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }

                    if (mainForm.dataGridViewTree2.Columns["Report15"] != null)
                    {
                        mainForm.dataGridViewTree2.Columns["Report15"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                        mainForm.dataGridViewTree2.Columns["Report15"].ReadOnly = true;
                        if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                        {
                            mainForm.dataGridViewTree2.Columns["Report15"].HeaderCell.Style.BackColor = Color.Khaki;
                            mainForm.dataGridViewTree2.Columns["Report15"].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                        else
                        {
                            mainForm.dataGridViewTree2.Columns["Report15"].HeaderCell.Style.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                            mainForm.dataGridViewTree2.Columns["Report15"].DefaultCellStyle.BackColor = System.Windows.Forms.Control.DefaultBackColor;
                        }
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Colours any grid passed in according to the fact/plan view: headers Khaki in plan view
        /// and the control colour in fact view. Cell backgrounds follow the same split only for
        /// ObjectdataGridView, or for OperationdataGridView when ActionPlanOrFact is 0.
        /// </summary>
        public void designReportObject(DataGridView myDataGridViewObject, MainForm mainForm)
        {
            try
            {
                // Every column, hidden ones included, gets its header colour.
                for (int j = 0; j < myDataGridViewObject.Columns.Count; j++)
                {
                    if (!mainForm.factToolStripMenuItem.Checked)
                    {
                        myDataGridViewObject.Columns[j].HeaderCell.Style.BackColor = Color.Khaki;
                        // A reference comparison with the form's grids decides whether cell
                        // backgrounds change too; any other grid gets header colours only.
                        if (myDataGridViewObject == mainForm.ObjectdataGridView ||
                            (myDataGridViewObject == mainForm.OperationdataGridView && mainForm.ActionPlanOrFact == 0))
                        {
                            myDataGridViewObject.Columns[j].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                    }
                    else
                    {
                        myDataGridViewObject.Columns[j].HeaderCell.Style.BackColor = Control.DefaultBackColor;
                        if (myDataGridViewObject == mainForm.ObjectdataGridView ||
                            (myDataGridViewObject == mainForm.OperationdataGridView && mainForm.ActionPlanOrFact == 0))
                        {
                            // Fact view uses white cell backgrounds rather than the control colour
                            // used for headers.
                            myDataGridViewObject.Columns[j].DefaultCellStyle.BackColor = Color.White;
                        }
                    }
                }

                // When ActionPlanOrFact is 1, OperationdataGridView is coloured per row instead of
                // per column, from each row's FactPlan cell.
                if (myDataGridViewObject == mainForm.OperationdataGridView && mainForm.ActionPlanOrFact == 1)
                {
                    for (int i = 0; i < myDataGridViewObject.Rows.Count; i++)
                    {
                        // Null, empty text or 0 mean a fact row (white); any other integer marks a
                        // plan row (Khaki). The tests short-circuit, so Convert.ToInt32 only sees
                        // non-empty values; a non-numeric one throws and the remaining rows keep
                        // their colours.
                        if (myDataGridViewObject.Rows[i].Cells["FactPlan"].Value == null
                            || myDataGridViewObject.Rows[i].Cells["FactPlan"].Value.ToString() == ""
                            || Convert.ToInt32(myDataGridViewObject.Rows[i].Cells["FactPlan"].Value) == 0)
                        {
                            myDataGridViewObject.Rows[i].DefaultCellStyle.BackColor = Color.White;
                        }
                        else
                        {
                            myDataGridViewObject.Rows[i].DefaultCellStyle.BackColor = Color.Khaki;
                        }
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Назначение цвета полей отчета ПланФакт
        //
        public void designReport2Plan(MainForm mainForm)
        {
            // Styles the six Plan columns of dataGridViewTree2 in Khaki, read-only and
            // right-aligned; it runs only when reportYes2Plan is set, and a missing column stops
            // the method through the catch.
            try
            {
                if (mainForm.reportYes2Plan)
                {
                    mainForm.dataGridViewTree2.Columns["Report16Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report16Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report16Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report16Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree2.Columns["Report17Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report17Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report17Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report17Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree2.Columns["Report18Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report18Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report18Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report18Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree2.Columns["Report19Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report19Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report19Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report19Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree2.Columns["Report20Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report20Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report20Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report20Plan"].HeaderCell.Style.BackColor = Color.Khaki;

                    mainForm.dataGridViewTree2.Columns["Report21Plan"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    mainForm.dataGridViewTree2.Columns["Report21Plan"].ReadOnly = true;
                    mainForm.dataGridViewTree2.Columns["Report21Plan"].DefaultCellStyle.BackColor = Color.Khaki;
                    mainForm.dataGridViewTree2.Columns["Report21Plan"].HeaderCell.Style.BackColor = Color.Khaki;
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Удаление колонки отчета
        //
        public void removeReport(MainForm mainForm)
        {
            // Removes the eleven fact columns from dataGridViewTree and clears reportYes, undoing
            // makeReport.
            try
            {

                // Acts only while reportYes is set; once it is cleared below, repeated calls do
                // nothing.
                if (mainForm.reportYes)
                {
                    // Columns.Remove(string) throws when the name is absent; the empty catch
                    // swallows that, so the columns after the missing one stay and reportYes stays
                    // true.
                    mainForm.dataGridViewTree.Columns.Remove("Report23");
                    mainForm.dataGridViewTree.Columns.Remove("Report22");
                    mainForm.dataGridViewTree.Columns.Remove("Report9");
                    mainForm.dataGridViewTree.Columns.Remove("Report8");
                    mainForm.dataGridViewTree.Columns.Remove("Report7");
                    mainForm.dataGridViewTree.Columns.Remove("Report6");
                    mainForm.dataGridViewTree.Columns.Remove("Report5");
                    mainForm.dataGridViewTree.Columns.Remove("Report4");
                    mainForm.dataGridViewTree.Columns.Remove("Report3");
                    mainForm.dataGridViewTree.Columns.Remove("Report2");
                    mainForm.dataGridViewTree.Columns.Remove("Report1");

                    // Reached only when all eleven removals succeeded.
                    mainForm.reportYes = false;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Removes the eleven Plan columns from dataGridViewTree and clears reportYesPlan.
        /// </summary>
        public void removeReportPlan(MainForm mainForm)
        {
            try
            {
                // Gated on the grid having at least 19 columns rather than on reportYesPlan; below
                // that nothing is removed and reportYesPlan keeps its value.
                if (mainForm.dataGridViewTree.Columns.Count >= 19)
                {
                    mainForm.dataGridViewTree.Columns.Remove("Report23Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report22Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report9Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report8Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report7Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report6Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report5Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report4Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report3Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report2Plan");
                    mainForm.dataGridViewTree.Columns.Remove("Report1Plan");

                    // As in removeReport, a missing column stops the removals early through the
                    // empty catch and leaves the flag set.
                    mainForm.reportYesPlan = false;
                }
            }
            catch (Exception) { }
        }
        //
        // Удаление колонки отчета
        //
        public void removeReport2(MainForm mainForm)
        {
            // Removes the six fact turnover columns from dataGridViewTree2 and clears reportYes2.
            try
            {

                // Acts only while reportYes2 is set; a missing column ends the removals silently
                // and leaves the flag set.
                if (mainForm.reportYes2)
                {
                    mainForm.dataGridViewTree2.Columns.Remove("Report15");
                    mainForm.dataGridViewTree2.Columns.Remove("Report14");
                    mainForm.dataGridViewTree2.Columns.Remove("Report13");
                    mainForm.dataGridViewTree2.Columns.Remove("Report12");
                    mainForm.dataGridViewTree2.Columns.Remove("Report11");
                    mainForm.dataGridViewTree2.Columns.Remove("Report10");

                    mainForm.reportYes2 = false;
                }
            }
            catch (Exception) { }
        }
        //
        // Удаление колонки ПланФакт
        //
        public void removeReport2Plan(MainForm mainForm)
        {
            // Removes the six Plan turnover columns from dataGridViewTree2 and clears
            // reportYes2Plan.
            try
            {
                // Acts only while reportYes2Plan is set, with the same silent stop on a missing
                // column.
                if (mainForm.reportYes2Plan)
                {
                    mainForm.dataGridViewTree2.Columns.Remove("Report21Plan");
                    mainForm.dataGridViewTree2.Columns.Remove("Report20Plan");
                    mainForm.dataGridViewTree2.Columns.Remove("Report19Plan");
                    mainForm.dataGridViewTree2.Columns.Remove("Report18Plan");
                    mainForm.dataGridViewTree2.Columns.Remove("Report17Plan");
                    mainForm.dataGridViewTree2.Columns.Remove("Report16Plan");

                    mainForm.reportYes2Plan = false;
                }
            }
            catch (Exception) { }
        }
        //
        // Очистка значений колонки отчета
        //
        public void clearReport(MainForm mainForm)
        {
            // Empties every fact report cell of dataGridViewTree, so values from an earlier fill
            // do not linger; calcFieldReport reads null as 0.
            try
            {
                // Returns at once while fillReport2Go is set, the same flag that makes fillReport
                // and fillReportPlan skip their work.
                if (mainForm.fillReport2Go)
                {
                    return;
                }

                if (mainForm.reportYes)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                    {
                        // Cells[name] throws for an absent column, so all eleven fact columns must
                        // exist; reportYes above is the only guard.
                        mainForm.dataGridViewTree.Rows[i].Cells["Report1"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report2"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report3"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report4"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report5"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report6"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report7"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report8"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report9"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report22"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report23"].Value = null;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Очистка значений колонки ПланФакт
        //
        public void clearReportPlan(MainForm mainForm)
        {
            // Empties the Plan report cells of dataGridViewTree under the same fillReport2Go and
            // flag checks as clearReport.
            try
            {
                if (mainForm.fillReport2Go)
                {
                    return;
                }

                if (mainForm.reportYesPlan)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                    {
                        // Report1Plan to Report9Plan are null-checked per row; Report22Plan and
                        // Report23Plan below are not, so their absence throws and ends the
                        // clearing with a message.
                        if (mainForm.dataGridViewTree.Columns["Report1Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report1Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report2Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report2Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report3Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report3Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report4Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report4Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report5Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report5Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report6Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report6Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report7Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report7Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report8Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report8Plan"].Value = null;
                        }
                        if (mainForm.dataGridViewTree.Columns["Report9Plan"] != null)
                        {
                            mainForm.dataGridViewTree.Rows[i].Cells["Report9Plan"].Value = null;
                        }

                        mainForm.dataGridViewTree.Rows[i].Cells["Report22Plan"].Value = null;
                        mainForm.dataGridViewTree.Rows[i].Cells["Report23Plan"].Value = null;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Очистка значений колонки отчета 2
        //
        public void clearReport2(MainForm mainForm)
        {
            // Empties the six fact turnover cells of dataGridViewTree2.
            try
            {
                // Skipped when both fillReportGo and startWidht are true, the same condition under
                // which fillReport2 and fillReport2Plan return early.
                if (mainForm.fillReportGo && mainForm.startWidht == true)
                {
                    return;
                }

                // The null and row-count checks keep an absent or empty grid untouched; each
                // column is also null-checked inside the loop.
                if (mainForm.dataGridViewTree2 != null && mainForm.dataGridViewTree2.Rows.Count != 0 && mainForm.reportYes2)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                    {
                        if (mainForm.dataGridViewTree2.Columns["Report15"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report15"].Value = null;
                        }
                        if (mainForm.dataGridViewTree2.Columns["Report14"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report14"].Value = null;
                        }
                        if (mainForm.dataGridViewTree2.Columns["Report13"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report13"].Value = null;
                        }
                        if (mainForm.dataGridViewTree2.Columns["Report12"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report12"].Value = null;
                        }
                        if (mainForm.dataGridViewTree2.Columns["Report11"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report11"].Value = null;
                        }
                        if (mainForm.dataGridViewTree2.Columns["Report10"] != null)
                        {
                            mainForm.dataGridViewTree2.Rows[i].Cells["Report10"].Value = null;
                        }
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Очистка значений колонки отчета 2
        //
        public void clearReport2Plan(MainForm mainForm)
        {
            // Empties the six Plan turnover cells of dataGridViewTree2.
            try
            {
                if (mainForm.fillReportGo && mainForm.startWidht == true)
                {
                    return;
                }

                // The six Plan cells are cleared without per-column checks, so an absent column
                // throws and ends the clearing with a message.
                if (mainForm.dataGridViewTree2 != null && mainForm.dataGridViewTree2.Rows.Count != 0 && mainForm.reportYes2Plan)
                {
                    for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                    {
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report16Plan"].Value = null;
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report17Plan"].Value = null;
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report18Plan"].Value = null;
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report19Plan"].Value = null;
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report20Plan"].Value = null;
                        mainForm.dataGridViewTree2.Rows[i].Cells["Report21Plan"].Value = null;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Loads the fact display switches from Parameter into mainForm fields. A value of 1 turns
        /// a column on in visibleReport and visibleReport2 and also selects which calculations
        /// fillReport and fillReport2 run; names missing from Parameter leave the form's current
        /// values.
        /// </summary>
        public void preVisibleReport(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                // One full scan; each row is compared against all ten names.
                OleDbCommand command1 = new OleDbCommand("SELECT * FROM Parameter", connection);

                OleDbDataReader reader1 = command1.ExecuteReader();

                // A database null in ValueParameter makes Convert.ToInt32 throw, which ends the
                // scan; rows after it are not applied.
                while (reader1.Read())
                {
                    if (reader1["NameParameter"].ToString() == "Probability")
                    {
                        // Probability switches on weighting of future-dated operations by their
                        // Probability percentage in makeReportOperation, makeReportTurnoverPlus
                        // and makeReportSaldo; it has no Plan counterpart, so plan fills read the
                        // same switch.
                        mainForm.probabilityParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastTime")
                    {
                        // PastTime drives the start balance column Report1.
                        mainForm.pastTimeParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastTotalTurnover")
                    {
                        // PastTotalTurnover shows Report4 and, when 1, hides Report2 and Report3.
                        mainForm.pastTotalTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastPlusTurnover")
                    {
                        mainForm.pastPlusTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastMinusTurnover")
                    {
                        mainForm.pastMinusTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "NowTime")
                    {
                        // NowTime drives the current balance column Report5.
                        mainForm.nowTimeParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureTotalTurnover")
                    {
                        // FutureTotalTurnover shows Report8 and, when 1, hides Report6 and
                        // Report7.
                        mainForm.futureTotalTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FuturePlusTurnover")
                    {
                        mainForm.futurePlusTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureMinusTurnover")
                    {
                        mainForm.futureMinusTurnoverParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureTime")
                    {
                        // FutureTime drives the end balance column Report9.
                        mainForm.futureTimeParameter = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                }
                // Reached only when the whole scan succeeded.
                reader1.Close();
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Loads the nine Plan display switches; same scan and same failure behaviour as
        /// preVisibleReport.
        /// </summary>
        public void preVisibleReportPlan(OleDbConnection connection, MainForm mainForm)
        {
            try
            {
                OleDbCommand command1 = new OleDbCommand("SELECT * FROM Parameter", connection);

                OleDbDataReader reader1 = command1.ExecuteReader();

                while (reader1.Read())
                {
                    if (reader1["NameParameter"].ToString() == "PastTimePlan")
                    {
                        mainForm.pastTimeParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastTotalTurnoverPlan")
                    {
                        mainForm.pastTotalTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastPlusTurnoverPlan")
                    {
                        mainForm.pastPlusTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "PastMinusTurnoverPlan")
                    {
                        mainForm.pastMinusTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "NowTimePlan")
                    {
                        mainForm.nowTimeParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureTotalTurnoverPlan")
                    {
                        mainForm.futureTotalTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FuturePlusTurnoverPlan")
                    {
                        mainForm.futurePlusTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureMinusTurnoverPlan")
                    {
                        mainForm.futureMinusTurnoverParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                    if (reader1["NameParameter"].ToString() == "FutureTimePlan")
                    {
                        mainForm.futureTimeParameterPlan = Convert.ToInt32(reader1["ValueParameter"]);
                    }
                }
                reader1.Close();
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Shows or hides each fact column of dataGridViewTree from the fact switches; every branch
        /// runs only when reportYes is set and the view is fact or joint.
        /// </summary>
        public void visibleReport(MainForm mainForm)
        {
            try
            {
                if (mainForm.reportYes)
                {
                    // In plan-only view the fact columns are left as they are; visibleFieldsReport
                    // has hidden them already.
                    if (mainForm.factToolStripMenuItem.Checked || mainForm.jointPlanFactParameter == 1)
                    {
                        // Report1, the start balance, follows pastTimeParameter alone.
                        if (mainForm.pastTimeParameter == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report1"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report1"].Visible = true;
                        }
                        // Report4, the past total, follows its own switch.
                        if (mainForm.pastTotalTurnoverParameter == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report4"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report4"].Visible = true;
                        }
                        // Incoming and outgoing turnover show only when their own switch is on and
                        // the total switch is not 1; pastPlus = 1 with pastTotal = 1 hides Report2
                        // and shows Report4 instead.
                        if (mainForm.pastPlusTurnoverParameter == 0 || mainForm.pastTotalTurnoverParameter == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report2"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report2"].Visible = true;
                        }
                        if (mainForm.pastMinusTurnoverParameter == 0 || mainForm.pastTotalTurnoverParameter == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report3"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report3"].Visible = true;
                        }
                        // Report5 follows nowTimeParameter.
                        if (mainForm.nowTimeParameter == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report5"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report5"].Visible = true;
                        }
                        // Report8, the future total, follows its own switch.
                        if (mainForm.futureTotalTurnoverParameter == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report8"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report8"].Visible = true;
                        }
                        // The same total-replaces-pair rule on the future side for Report6 and
                        // Report7.
                        if (mainForm.futurePlusTurnoverParameter == 0 || mainForm.futureTotalTurnoverParameter == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report6"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report6"].Visible = true;
                        }
                        if (mainForm.futureMinusTurnoverParameter == 0 || mainForm.futureTotalTurnoverParameter == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report7"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report7"].Visible = true;
                        }
                        // Report9 follows futureTimeParameter.
                        if (mainForm.futureTimeParameter == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report9"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report9"].Visible = true;
                        }
                        // Report22 needs rates from the base with per-object conversion
                        // (rateFromBase = 1 and courseAction = 1) and at least one past turnover
                        // switch on; otherwise it is hidden.
                        if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                        {
                            if (mainForm.pastPlusTurnoverParameter == 1 || mainForm.pastMinusTurnoverParameter == 1)
                            {
                                mainForm.dataGridViewTree.Columns["Report22"].Visible = true;
                            }
                            else
                            {
                                mainForm.dataGridViewTree.Columns["Report22"].Visible = false;
                            }
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report22"].Visible = false;
                        }
                        // Report23 follows the same rule with the future turnover switches.
                        if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                        {
                            if (mainForm.futurePlusTurnoverParameter == 1 || mainForm.futureMinusTurnoverParameter == 1)
                            {
                                mainForm.dataGridViewTree.Columns["Report23"].Visible = true;
                            }
                            else
                            {
                                mainForm.dataGridViewTree.Columns["Report23"].Visible = false;
                            }
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report23"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Shows or hides each Plan column of dataGridViewTree from the Plan switches, under
        /// reportYesPlan.
        /// </summary>
        public void visibleReportPlan(MainForm mainForm)
        {
            try
            {
                if (mainForm.reportYesPlan)
                {
                    // Runs in plan view or joint mode; in fact-only view the Plan columns stay
                    // hidden.
                    if (!mainForm.factToolStripMenuItem.Checked || mainForm.jointPlanFactParameter == 1)
                    {
                        if (mainForm.pastTimeParameterPlan == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report1Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report1Plan"].Visible = true;
                        }
                        if (mainForm.pastTotalTurnoverParameterPlan == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report4Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report4Plan"].Visible = true;
                        }
                        // A plan total switch of 1 hides Report2Plan and Report3Plan in favour of
                        // Report4Plan.
                        if (mainForm.pastPlusTurnoverParameterPlan == 0 || mainForm.pastTotalTurnoverParameterPlan == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report2Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report2Plan"].Visible = true;
                        }
                        if (mainForm.pastMinusTurnoverParameterPlan == 0 || mainForm.pastTotalTurnoverParameterPlan == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report3Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report3Plan"].Visible = true;
                        }
                        if (mainForm.nowTimeParameterPlan == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report5Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report5Plan"].Visible = true;
                        }
                        if (mainForm.futureTotalTurnoverParameterPlan == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report8Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report8Plan"].Visible = true;
                        }
                        // The same rule on the future side for Report6Plan and Report7Plan.
                        if (mainForm.futurePlusTurnoverParameterPlan == 0 || mainForm.futureTotalTurnoverParameterPlan == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report6Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report6Plan"].Visible = true;
                        }
                        if (mainForm.futureMinusTurnoverParameterPlan == 0 || mainForm.futureTotalTurnoverParameterPlan == 1)
                        {
                            mainForm.dataGridViewTree.Columns["Report7Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report7Plan"].Visible = true;
                        }
                        if (mainForm.futureTimeParameterPlan == 0)
                        {
                            mainForm.dataGridViewTree.Columns["Report9Plan"].Visible = false;
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report9Plan"].Visible = true;
                        }
                        if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                        {
                            if (mainForm.pastPlusTurnoverParameter == 1 || mainForm.pastMinusTurnoverParameter == 1)
                            {
                                mainForm.dataGridViewTree.Columns["Report22Plan"].Visible = true;
                            }
                            else
                            {
                                mainForm.dataGridViewTree.Columns["Report22Plan"].Visible = false;
                            }
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report22Plan"].Visible = false;
                        }
                        if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                        {
                            if (mainForm.futurePlusTurnoverParameter == 1 || mainForm.futureMinusTurnoverParameter == 1)
                            {
                                mainForm.dataGridViewTree.Columns["Report23Plan"].Visible = true;
                            }
                            else
                            {
                                mainForm.dataGridViewTree.Columns["Report23Plan"].Visible = false;
                            }
                        }
                        else
                        {
                            mainForm.dataGridViewTree.Columns["Report23Plan"].Visible = false;
                        }
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Sets visibility of the six fact columns of dataGridViewTree2 with the rule visibleReport
        /// uses: a total switch of 1 hides the matching incoming and outgoing columns. There is no
        /// view check here; visibleFieldsReport2 decides when to call it.
        /// </summary>
        public void visibleReport2(MainForm mainForm)
        {
            try
            {
                if (mainForm.reportYes2)
                {
                    // Report12, the past total.
                    if (mainForm.pastTotalTurnoverParameter == 0)
                    {
                        mainForm.dataGridViewTree2.Columns["Report12"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report12"].Visible = true;
                    }
                    // Report10 shows only with its switch on and the past total switch not 1.
                    if (mainForm.pastPlusTurnoverParameter == 0 || mainForm.pastTotalTurnoverParameter == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report10"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report10"].Visible = true;
                    }
                    if (mainForm.pastMinusTurnoverParameter == 0 || mainForm.pastTotalTurnoverParameter == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report11"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report11"].Visible = true;
                    }
                    // Report15, the future total.
                    if (mainForm.futureTotalTurnoverParameter == 0)
                    {
                        mainForm.dataGridViewTree2.Columns["Report15"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report15"].Visible = true;
                    }
                    if (mainForm.futurePlusTurnoverParameter == 0 || mainForm.futureTotalTurnoverParameter == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report13"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report13"].Visible = true;
                    }
                    if (mainForm.futureMinusTurnoverParameter == 0 || mainForm.futureTotalTurnoverParameter == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report14"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report14"].Visible = true;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Plan counterpart of visibleReport2 for Report16Plan to Report21Plan, gated on
        /// reportYes2Plan.
        /// </summary>
        public void visibleReport2Plan(MainForm mainForm)
        {
            try
            {
                if (mainForm.reportYes2Plan)
                {
                    // Report18Plan, the past plan total; a total switch of 1 hides Report16Plan
                    // and Report17Plan below.
                    if (mainForm.pastTotalTurnoverParameterPlan == 0)
                    {
                        mainForm.dataGridViewTree2.Columns["Report18Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report18Plan"].Visible = true;
                    }
                    if (mainForm.pastPlusTurnoverParameterPlan == 0 || mainForm.pastTotalTurnoverParameterPlan == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report16Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report16Plan"].Visible = true;
                    }
                    if (mainForm.pastMinusTurnoverParameterPlan == 0 || mainForm.pastTotalTurnoverParameterPlan == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report17Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report17Plan"].Visible = true;
                    }
                    // Report21Plan, the future plan total, hiding Report19Plan and Report20Plan
                    // when its switch is 1.
                    if (mainForm.futureTotalTurnoverParameterPlan == 0)
                    {
                        mainForm.dataGridViewTree2.Columns["Report21Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report21Plan"].Visible = true;
                    }
                    if (mainForm.futurePlusTurnoverParameterPlan == 0 || mainForm.futureTotalTurnoverParameterPlan == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report19Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report19Plan"].Visible = true;
                    }
                    if (mainForm.futureMinusTurnoverParameterPlan == 0 || mainForm.futureTotalTurnoverParameterPlan == 1)
                    {
                        mainForm.dataGridViewTree2.Columns["Report20Plan"].Visible = false;
                    }
                    else
                    {
                        mainForm.dataGridViewTree2.Columns["Report20Plan"].Visible = true;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Stores the raw Measuring parameter, the display name of the chosen measurement, in
        /// mainForm.userMeasuring; it does not map it to a column, and any exception goes to the
        /// caller.
        /// </summary>
        public void getMeasuring(OleDbConnection connection, MainForm mainForm)
        {
            mainForm.userMeasuring = getFromBase.getString(connection, "Parameter", " WHERE NameParameter LIKE \"Measuring\"", "ValueParameter", null);
        }
        /// <summary>
        /// Maps the Measuring parameter to the database column that the report queries read:
        /// "Number of things" maps to the marker ElementNum, which makes the calculations count
        /// objects instead of summing a column; any other name is looked up in Columns. Returns ""
        /// after an error.
        /// </summary>
        public string getMeasuringParameter(OleDbConnection connection, MainForm mainForm)
        {
            string MeasuringParameter = "";

            try
            {
                string userMeasuring = "";
                userMeasuring = getFromBase.getString(connection, "Parameter", " WHERE NameParameter LIKE \"Measuring\"", "ValueParameter", null);

                // A null value also takes this branch, since null differs from the literal; the
                // null becomes an empty pattern below.
                if (userMeasuring != "Number of things")
                {
                    // Only columns with ObjectOrOperation 0 or 3 qualify. Single quotes are
                    // doubled for the Jet string literal, and LIKE with a pattern holding no
                    // wildcards matches the whole name, so this acts as an exact lookup unless the
                    // name itself contains * or ?.
                    MeasuringParameter = getFromBase.getString(connection, "Columns", " WHERE (ObjectOrOperation = 0 Or ObjectOrOperation = 3) AND NameColumn LIKE '" + (userMeasuring ?? "").Replace("'", "''") + "'", "NameColumnBase", null);
                }
                else if (userMeasuring == "Number of things")
                {
                    // ElementNum names no column; the code here indexes readers with
                    // measuringParameter only after ruling out this marker.
                    MeasuringParameter = "ElementNum";
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            return MeasuringParameter;
        }
        //
        // Присваивание названий колонкам
        //
        public void changeNamereportField(MainForm mainForm, string accurate)
        {
            // Sets the three balance headers of the fact grid: start and end from the header texts
            // built in calculatePastAndFutureTime, current from the picker formatted with
            // convertToPattern(accurate, false). There is no try block, so a missing column throws
            // to fillReport's catch.
            string temp1 = mainForm.dateTimePicker.Value.ToString(convertDate.convertToPattern(accurate, false));

            mainForm.dataGridViewTree.Columns["Report1"].HeaderText = pastDayHeader;
            mainForm.dataGridViewTree.Columns["Report5"].HeaderText = temp1;
            mainForm.dataGridViewTree.Columns["Report9"].HeaderText = "[" + futureDayHeader + "]?";
        }
        //
        // Расчет значений колонки «Отчет»
        //
        public void fillReport(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            // Recomputes every fact column of dataGridViewTree. For each row it fills the
            // balances, then the turnovers, then the derived columns, with each step guarded by
            // the switches preVisibleReport loaded, so only what visible columns or their
            // derivations need is queried.
            try
            {
                // Returning here exits the whole method, so grayForEmptyToday at the end is
                // skipped as well.
                if (mainForm.fillReport2Go)
                {
                    return;
                }

                mainForm.Cursor = Cursors.WaitCursor;

                // regimViewFile and reportYes must both be set; otherwise only the cursor is
                // toggled and, outside joint mode, the rows are greyed.
                if (mainForm.regimViewFile && mainForm.reportYes)
                {
                    // Resolved on every fill, so a changed Measuring setting applies without
                    // recreating the columns.
                    mainForm.measuringParameter = getMeasuringParameter(connection, mainForm);

                    // Bounds are recomputed on every fill so the windows follow the current picker
                    // date and Parameter settings; the stored pastDay and futureDay are what the
                    // helpers below read.
                    calculatePastAndFutureTime(connection, mainForm, accurate);

                    // Headers are set after the bounds, since they use the header texts those
                    // bounds produce.
                    changeNamereportField(mainForm, accurate);

                    // The picker formatted by convertDate.convert with mode 2; it ends the past
                    // turnover window and is the moment of the current balance.
                    string nowString = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 2, false);

                    DateTime tempNow = convertDate.convertToDate(accurate);

                    // Overwrites the convertToDate value with the picker parsed back through text,
                    // which drops fractional seconds; makeReportSaldo compares dates against this
                    // value in future mode.
                    tempNow = DateTime.Parse(mainForm.dateTimePicker.Value.ToString());

                    // Rate at the picker date; makeReportSaldo multiplies balances by it when
                    // per-object conversion is off, and makeReportTurnoverPlus multiplies its sums
                    // by it when rates come from the base with courseAction 0.
                    double currentRateFromBase = mainForm.getRate(mainForm.dateTimePicker.Value);

                    double pastKoefCurrencyRate = 0;
                    double futureKoefCurrencyRate = 0;

                    // Start and end rates are fetched only for per-object conversion; otherwise
                    // they stay 0 and go unused, since makeReportSaldo then falls back to the
                    // current rate.
                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                    {
                        pastKoefCurrencyRate = mainForm.getRate(pastDayTrue);
                        futureKoefCurrencyRate = mainForm.getRate(futureDayTrue);
                    }

                    // The tree's grouping column; a null name becomes "" for the balance queries.
                    // The turnover calls below get nameColumnObject, taken from the same property
                    // without this substitution.
                    string nameColumnObject2 = mainForm.nameColumnBase1;

                    if (nameColumnObject2 == null)
                    {
                        nameColumnObject2 = "";
                    }

                    string tempTaimerBox = tempNow.ToString("MM-dd-yyyy");

                    List<string> nameTextColumn = new List<string>();

                    bool identicList = false;
                    // The text-format object columns (ObjectOrOperation 0 or 4) in tree order;
                    // makeReportTurnoverPlus compares them between an object and the objects its
                    // incoming operation took out, to tell whether the two carry the same text
                    // values. In other modes the list stays empty.
                    if (mainForm.TurnoverFullOrShort == 1)
                    {
                        nameTextColumn = getFromBase.getListString(connection, "Columns", " WHERE (ObjectOrOperation = 0  OR ObjectOrOperation = 4) AND Format = 'Текст' ORDER BY NumberColumnTree", "NameColumnBase", null);
                    }

                    string nameColumnObject = mainForm.nameColumnBase1;

                    // Fact objects are those with FactPlan 0 or null; fillReportPlan passes
                    // FactPlan = 1 instead.
                    string filterFactPlan = " AND (Objects.FactPlan = 0 OR Objects.FactPlan IS Null)";
                    // The label of the tree row that groups objects with a blank group value;
                    // makeReportSaldo switches to a null-or-empty test when a row carries it.
                    string message408 = getCulture.getMessage(408);

                    // Zeroed once before the row loop; makeReportTurnoverPlus then overwrites them
                    // object by object.
                    tempMeasuringParameterPlus = 0;
                    tempMeasuringParameterMinus = 0;
                    int i;
                    // Rows are handled one at a time; each helper call writes into the row passed
                    // as newRow.
                    for (i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                    {
                        DataGridViewRow newRow = mainForm.dataGridViewTree.Rows[i];

                        // The start balance is also needed when only the past outgoing switch is
                        // on, because calcFieldReport derives Report3 from Report1, Report2,
                        // Report22 and Report5.
                        if (mainForm.pastTimeParameter == 1 || mainForm.pastMinusTurnoverParameter == 1)
                        {
                            makeReportSaldo(pastDay, "Report1", tempNow, 0, false, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        // The current balance feeds both the past and the future outgoing
                        // derivations, so either switch forces it.
                        if (mainForm.nowTimeParameter == 1 || mainForm.pastMinusTurnoverParameter == 1 || mainForm.futureMinusTurnoverParameter == 1)
                        {
                            makeReportSaldo(nowString, "Report5", tempNow, 1, false, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        // The end balance is needed for Report9 itself and for deriving Report7.
                        if (mainForm.futureTimeParameter == 1 || mainForm.futureMinusTurnoverParameter == 1)
                        {
                            makeReportSaldo(futureDay, "Report9", tempNow, 2, false, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        // Past turnover window from pastDay to the picker (numSaldoColumn 0) into
                        // Report2, with its rate difference added to Report22.
                        if (mainForm.pastPlusTurnoverParameter == 1 || mainForm.pastMinusTurnoverParameter == 1)
                        {
                            makeReportTurnoverPlus(pastDay, nowString, "Report2", "Report22", nowString, 0, filterFactPlan, connection, mainForm,
                                    currentRateFromBase, nameTextColumn, identicList, nameColumnObject, tempNow,
                                    newRow, accurate);
                        }
                        // Future turnover (numSaldoColumn 2) goes into Report6 and Report23; the
                        // window is set inside makeReportTurnoverPlus from registration and
                        // execution around the picker, so the start argument is null. The total
                        // switch forces it because Report8 is Report6 − Report7.
                        if (mainForm.futureTotalTurnoverParameter == 1 || mainForm.futureMinusTurnoverParameter == 1 || mainForm.futurePlusTurnoverParameter == 1)
                        {
                            makeReportTurnoverPlus(null, futureDay, "Report6", "Report23", nowString, 2, filterFactPlan, connection, mainForm,
                                    currentRateFromBase, nameTextColumn, identicList, nameColumnObject, tempNow,
                                    newRow, accurate);
                        }

                        // Derived columns come last, after every raw value for the row is in
                        // place; a null Plan selects the fact column names.
                        calcFieldReport(mainForm, null, newRow);
                    }
                }
                // Reached also when the gate above skipped the row loop.
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            // Greying runs outside joint mode, also after an error message; fillReportPlan greys
            // without this check.
            if (mainForm.jointPlanFactParameter == 0)
            {
                grayForEmptyToday(mainForm);
            }
        }

        /// <summary>
        /// Fills the derived columns of one row from values already in it: outgoing turnover as the
        /// balance gap left after incoming turnover and rate difference, then totals as incoming
        /// minus outgoing. Plan is null for fact columns or "Plan" for the twins and is appended to
        /// every column name; concatenating null gives the bare name, so "Report1" + null is
        /// "Report1".
        /// </summary>
        private void calcFieldReport(MainForm mainForm, string Plan, DataGridViewRow newRow)
        {
            try
            {
                // Past outgoing: Report3 = Report1 + Report2 + Report22 − Report5. With a start
                // balance of 100, incoming 50, rate difference 0 and a current balance of 120,
                // Report3 = 30. Null cells count as 0.
                if ((Plan == null && mainForm.pastMinusTurnoverParameter == 1)
                    || (Plan != null && mainForm.pastMinusTurnoverParameterPlan == 1))
                {
                    double pastTurnoverPlus = 0;
                    double pastTurnoverMinus = 0;
                    double pastSaldo = 0;
                    double nowSaldo = 0;

                    if (newRow.Cells["Report1" + Plan].Value == null)
                    {
                        pastTurnoverPlus = 0;
                    }
                    else
                    {
                        pastTurnoverPlus = Convert.ToDouble(newRow.Cells["Report1" + Plan].Value);
                    }

                    if (newRow.Cells["Report2" + Plan].Value == null)
                    {
                        pastTurnoverMinus = 0;
                    }
                    else
                    {
                        pastTurnoverMinus = Convert.ToDouble(newRow.Cells["Report2" + Plan].Value);
                    }

                    // The rate difference is left out when courseAction is 0.
                    if (newRow.Cells["Report22" + Plan].Value == null || mainForm.courseAction == 0)
                    {
                        pastSaldo = 0;
                    }
                    else
                    {
                        pastSaldo = Convert.ToDouble(newRow.Cells["Report22" + Plan].Value);
                    }

                    if (newRow.Cells["Report5" + Plan].Value == null)
                    {
                        nowSaldo = 0;
                    }
                    else
                    {
                        nowSaldo = Convert.ToDouble(newRow.Cells["Report5" + Plan].Value);
                    }

                    double internalRateDifference = pastTurnoverPlus + pastTurnoverMinus + pastSaldo - nowSaldo;

                    // Rounded to cents before the ±0.01 test below; Math.Round defaults to
                    // round-half-to-even.
                    internalRateDifference = Math.Round(internalRateDifference, 2);

                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                    {
                        // With per-object conversion on, a residue of exactly ±0.01 is taken as a
                        // rounding effect: Report3 becomes 0 and the residue is subtracted from
                        // Report22, so a Report22 of 5.00 with a residue of 0.01 becomes 4.99.
                        if ((internalRateDifference == 0.01) || (internalRateDifference == -0.01))
                        {
                            double tempRateDifference = internalRateDifference;
                            newRow.Cells["Report3" + Plan].Value = 0;
                            newRow.Cells["Report22" + Plan].Value = Convert.ToDouble(newRow.Cells["Report22" + Plan].Value) - tempRateDifference;
                            internalRateDifference = 0;
                        }
                        else
                        {
                            newRow.Cells["Report3" + Plan].Value = internalRateDifference;
                        }
                    }
                    else
                    {
                        // Without per-object conversion the rounded gap is written as it is,
                        // including ±0.01.
                        newRow.Cells["Report3" + Plan].Value = internalRateDifference;
                    }
                }

                if ((Plan == null && mainForm.futureMinusTurnoverParameter == 1)
                    || (Plan != null && mainForm.futureMinusTurnoverParameterPlan == 1))
                {
                    // Future outgoing: Report7 = Report5 + Report6 + Report23 − Report9, with the
                    // same null-as-0 reading and ±0.01 handling, the residue moving into Report23.
                    double futureSaldo = 0;
                    double futureTurnoverPlus = 0;
                    double futureTurnoverMinus = 0;
                    double futureSaldoGo = 0;
                    if (newRow.Cells["Report5" + Plan].Value == null)
                    {
                        futureSaldo = 0;
                    }
                    else
                    {
                        futureSaldo = Convert.ToDouble(newRow.Cells["Report5" + Plan].Value);
                    }
                    if (newRow.Cells["Report6" + Plan].Value == null)
                    {
                        futureTurnoverPlus = 0;
                    }
                    else
                    {
                        futureTurnoverPlus = Convert.ToDouble(newRow.Cells["Report6" + Plan].Value);
                    }
                    if (newRow.Cells["Report23" + Plan].Value == null || mainForm.courseAction == 0)
                    {
                        futureTurnoverMinus = 0;
                    }
                    else
                    {
                        futureTurnoverMinus = Convert.ToDouble(newRow.Cells["Report23" + Plan].Value);
                    }
                    if (newRow.Cells["Report9" + Plan].Value == null)
                    {
                        futureSaldoGo = 0;
                    }
                    else
                    {
                        futureSaldoGo = Convert.ToDouble(newRow.Cells["Report9" + Plan].Value);
                    }

                    double internalRateDifference = futureSaldo + futureTurnoverPlus + futureTurnoverMinus - futureSaldoGo;

                    internalRateDifference = Math.Round(internalRateDifference, 2);

                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                    {
                        if ((internalRateDifference == 0.01) || (internalRateDifference == -0.01))
                        {
                            double tempRateDifference = internalRateDifference;
                            newRow.Cells["Report7" + Plan].Value = 0;
                            newRow.Cells["Report23" + Plan].Value = Convert.ToDouble(newRow.Cells["Report23" + Plan].Value) - tempRateDifference;
                            internalRateDifference = 0;
                        }
                        else
                        {
                            newRow.Cells["Report7" + Plan].Value = internalRateDifference;
                        }
                    }
                    else
                    {
                        newRow.Cells["Report7" + Plan].Value = internalRateDifference;
                    }
                }

                //
                // Отчет Totals
                //
                if ((Plan == null && mainForm.pastTotalTurnoverParameter == 1)
                    || (Plan != null && mainForm.pastTotalTurnoverParameterPlan == 1))
                {
                    // Past total Report4 = Report2 − Report3, using Report3 as just derived above,
                    // so incoming 50 and outgoing 30 give 20.
                    double tempReport2pPlus = 0;
                    double tempReport3pMinus = 0;
                    double tempReport4pMinus = 0;

                    if (newRow.Cells["Report2" + Plan].Value == null)
                    {
                        tempReport2pPlus = 0;
                    }
                    else
                    {
                        tempReport2pPlus = Convert.ToDouble(newRow.Cells["Report2" + Plan].Value);
                    }
                    if (newRow.Cells["Report3" + Plan].Value == null)
                    {
                        tempReport3pMinus = 0;
                    }
                    else
                    {
                        tempReport3pMinus = Convert.ToDouble(newRow.Cells["Report3" + Plan].Value);
                    }

                    tempReport4pMinus = tempReport2pPlus - tempReport3pMinus;

                    newRow.Cells["Report4" + Plan].Value = tempReport4pMinus;
                }
                if ((Plan == null && mainForm.futureTotalTurnoverParameter == 1)
                    || (Plan != null && mainForm.futureTotalTurnoverParameterPlan == 1))
                {
                    // Future total Report8 = Report6 − Report7, again after Report7 was derived.
                    double tempReport6fPlus = 0;
                    double tempReport7fMinus = 0;
                    double tempReport8fMinus = 0;

                    if (newRow.Cells["Report6" + Plan].Value == null)
                    {
                        tempReport6fPlus = 0;
                    }
                    else
                    {
                        tempReport6fPlus = Convert.ToDouble(newRow.Cells["Report6" + Plan].Value);
                    }
                    if (newRow.Cells["Report7" + Plan].Value == null)
                    {
                        tempReport7fMinus = 0;
                    }
                    else
                    {
                        tempReport7fMinus = Convert.ToDouble(newRow.Cells["Report7" + Plan].Value);
                    }

                    tempReport8fMinus = tempReport6fPlus - tempReport7fMinus;

                    newRow.Cells["Report8" + Plan].Value = tempReport8fMinus;
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }
        //
        // Затенение тех объектов, которые не ожидаются сегодня
        //
        private void grayForEmptyToday(MainForm mainForm)
        {
            // Dims the text of rows whose balance at the picker moment is empty or 0 and shows the
            // others in black. Which balance counts depends on the view: Report5 in fact view,
            // Report5Plan in plan view, both in joint mode, where a row is dimmed only if both are
            // empty or 0.
            try
            {
                // Does nothing on a grid with five columns or fewer.
                if (mainForm.dataGridViewTree.Columns.Count > 5)
                {
                    if (mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                    {
                        // Fact view outside joint mode: needs rows and the Report5 column.
                        if (mainForm.dataGridViewTree != null && mainForm.dataGridViewTree.Rows.Count > 0 && mainForm.dataGridViewTree.Columns["Report5"] != null)
                        {
                            for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                            {
                                if (mainForm.dataGridViewTree.Rows[i].Cells["Report5"].Value == null ||
                                    Convert.ToDouble(mainForm.dataGridViewTree.Rows[i].Cells["Report5"].Value.ToString()) == 0)
                                {
                                    mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.DimGray;
                                }
                                else
                                {
                                    mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    else if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                    {
                        // Plan view outside joint mode reads Report5Plan instead.
                        if (mainForm.dataGridViewTree != null && mainForm.dataGridViewTree.Rows.Count > 0 && mainForm.dataGridViewTree.Columns["Report5Plan"] != null)
                        {
                            for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                            {
                                if (mainForm.dataGridViewTree.Rows[i].Cells["Report5Plan"].Value == null ||
                                    Convert.ToDouble(mainForm.dataGridViewTree.Rows[i].Cells["Report5Plan"].Value.ToString()) == 0)
                                {
                                    mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.DimGray;
                                }
                                else
                                {
                                    mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                                }
                            }
                        }
                    }
                    else if (mainForm.jointPlanFactParameter == 1 && mainForm.dataGridViewTree != null && mainForm.dataGridViewTree.Rows.Count > 0
                        && mainForm.dataGridViewTree.Columns["Report5"] != null && mainForm.dataGridViewTree.Columns["Report5Plan"] != null)
                    {
                        // In joint mode a row stays black if either balance is non-zero.
                        for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                        {
                            if ((mainForm.dataGridViewTree.Rows[i].Cells["Report5"].Value == null
                                    || Convert.ToDouble(mainForm.dataGridViewTree.Rows[i].Cells["Report5"].Value.ToString()) == 0)
                                && (mainForm.dataGridViewTree.Rows[i].Cells["Report5Plan"].Value == null
                                    || Convert.ToDouble(mainForm.dataGridViewTree.Rows[i].Cells["Report5Plan"].Value.ToString()) == 0))
                            {
                                mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.DimGray;
                            }
                            else
                            {
                                mainForm.dataGridViewTree.Rows[i].DefaultCellStyle.ForeColor = Color.Black;
                            }
                        }
                    }
                }
            }
            catch (Exception) { }

        }
        //
        // Расчет значений колонки «ПланФакт»
        //
        public void changeNamereportFieldPlan(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            // Recomputes the bounds, then sets the three Plan balance headers the way
            // changeNamereportField does for the fact columns; fillReportPlan gets its fresh
            // bounds through this call.
            calculatePastAndFutureTime(connection, mainForm, accurate);

            string temp1 = mainForm.dateTimePicker.Value.ToString(convertDate.convertToPattern(accurate, false));

            mainForm.dataGridViewTree.Columns["Report1Plan"].HeaderText = pastDayHeader;
            mainForm.dataGridViewTree.Columns["Report5Plan"].HeaderText = temp1;
            mainForm.dataGridViewTree.Columns["Report9Plan"].HeaderText = "[" + futureDayHeader + "]?";
        }
        /// <summary>
        /// Plan counterpart of fillReport: the same per-row order of balances, turnovers and
        /// derived values, restricted to objects with FactPlan = 1 and written to the Plan columns
        /// under the Plan switches.
        /// </summary>
        public void fillReportPlan(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            try
            {
                // As in fillReport, returning here also skips the greying at the end.
                if (mainForm.fillReport2Go)
                {
                    return;
                }

                mainForm.Cursor = Cursors.WaitCursor;

                // regimViewFile and reportYesPlan must both be set.
                if (mainForm.regimViewFile && mainForm.reportYesPlan)
                {
                    mainForm.measuringParameter = getMeasuringParameter(connection, mainForm);

                    // Bounds are refreshed inside this call, before the rate lookups below read
                    // pastDayTrue and futureDayTrue.
                    changeNamereportFieldPlan(connection, mainForm, accurate);

                    string nowString = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 2, false);

                    // The reparse in the current culture drops sub-second time, as in fillReport.
                    DateTime tempNow = DateTime.Parse(mainForm.dateTimePicker.Value.ToString());

                    // Current rate, used as in fillReport.
                    double currentRateFromBase = mainForm.getRate(mainForm.dateTimePicker.Value);

                    double pastKoefCurrencyRate = 0;
                    double futureKoefCurrencyRate = 0;

                    // Start and end rates only for per-object conversion.
                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                    {
                        pastKoefCurrencyRate = mainForm.getRate(pastDayTrue);
                        futureKoefCurrencyRate = mainForm.getRate(futureDayTrue);
                    }

                    string nameColumnObject2 = mainForm.nameColumnBase1;

                    if (nameColumnObject2 == null)
                    {
                        nameColumnObject2 = "";
                    }

                    string tempTaimerBox = tempNow.ToString("MM-dd-yyyy");

                    List<string> nameTextColumn = new List<string>();

                    bool identicList = false;
                    // Text columns for the counterpart comparisons, loaded only in mode 1.
                    if (mainForm.TurnoverFullOrShort == 1)
                    {
                        nameTextColumn = getFromBase.getListString(connection, "Columns", " WHERE (ObjectOrOperation = 0  OR ObjectOrOperation = 4) AND Format = 'Текст' ORDER BY NumberColumnTree", "NameColumnBase", null);
                    }

                    string nameColumnObject = mainForm.nameColumnBase1;

                    // Plan objects only; the fact fill uses FactPlan 0 or null.
                    string filterFactPlan = " AND Objects.FactPlan = 1";
                    string message408 = getCulture.getMessage(408);

                    for (int i = 0; i < mainForm.dataGridViewTree.Rows.Count; i++)
                    {
                        DataGridViewRow newRow = mainForm.dataGridViewTree.Rows[i];

                        // The same forcing rules as fillReport, applied to the Plan switches.
                        if (mainForm.pastTimeParameterPlan == 1 || mainForm.pastMinusTurnoverParameterPlan == 1)
                        {
                            // Plan = true makes makeReportSaldo filter FactPlan = 1; its rate
                            // difference lands in Report22Plan in joint mode, or in the column the
                            // menu view picks outside it.
                            makeReportSaldo(pastDay, "Report1Plan", tempNow, 0, true, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        if (mainForm.nowTimeParameterPlan == 1 || mainForm.pastMinusTurnoverParameterPlan == 1 || mainForm.futureMinusTurnoverParameterPlan == 1)
                        {
                            makeReportSaldo(nowString, "Report5Plan", tempNow, 1, true, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        if (mainForm.futureTimeParameterPlan == 1 || mainForm.futureMinusTurnoverParameterPlan == 1)
                        {
                            makeReportSaldo(futureDay, "Report9Plan", tempNow, 2, true, connection, mainForm,
                                    currentRateFromBase, pastKoefCurrencyRate, futureKoefCurrencyRate, nameColumnObject2, tempTaimerBox,
                                    newRow, message408);
                        }
                        if (mainForm.pastPlusTurnoverParameterPlan == 1 || mainForm.pastMinusTurnoverParameterPlan == 1)
                        {
                            // Past plan turnover into Report2Plan, rate difference added to
                            // Report22Plan.
                            makeReportTurnoverPlus(pastDay, nowString, "Report2Plan", "Report22Plan", nowString, 0, filterFactPlan, connection, mainForm,
                                    currentRateFromBase, nameTextColumn, identicList, nameColumnObject, tempNow,
                                    newRow, accurate);
                        }
                        if (mainForm.futureTotalTurnoverParameterPlan == 1 || mainForm.futureMinusTurnoverParameterPlan == 1 || mainForm.futurePlusTurnoverParameterPlan == 1)
                        {
                            // Future plan turnover into Report6Plan and Report23Plan.
                            makeReportTurnoverPlus(null, futureDay, "Report6Plan", "Report23Plan", nowString, 2, filterFactPlan, connection, mainForm,
                                    currentRateFromBase, nameTextColumn, identicList, nameColumnObject, tempNow,
                                    newRow, accurate);
                        }

                        //
                        // Стоимостные показатели
                        //
                        calcFieldReport(mainForm, "Plan", newRow);
                    }
                }
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            //
            // Затенение тех объектов, которые не ожидаются сегодня
            //
            grayForEmptyToday(mainForm);
        }
        //
        // Расчет значений колонки «Отчет2»
        //
        public void fillReport2(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            // Fills the six fact turnover columns of dataGridViewTree2 column by column: each
            // makeReportOperation call walks every row for one column, then the totals are
            // computed in a pass of their own. It reads pastDay and futureDay as stored, without
            // recomputing them.
            try
            {
                // Skipped while both fillReportGo and startWidht are true.
                if (mainForm.fillReportGo && mainForm.startWidht == true)
                {
                    return;
                }

                // No rows or no fact columns means nothing to fill; the cursor is still reset
                // below.
                if (mainForm.dataGridViewTree2.Rows.Count != 0 && mainForm.reportYes2)
                {
                    mainForm.Cursor = Cursors.WaitCursor;

                    string nameColumnObject2 = mainForm.nameColumnBase2;

                    int ObjectOrOperation = getFromBase.getInt(connection, "Columns", " WHERE NameColumnBase = '" + nameColumnObject2 + "'", "ObjectOrOperation", null);

                    // The picker formatted with mode 0 and flag true; it serves as the end of the
                    // past window, the start of the future window and the registration cut-off for
                    // both.
                    string nowString = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 0, true);

                    // measuringParameter is resolved before any makeReportOperation call, which
                    // reads it.
                    mainForm.measuringParameter = getMeasuringParameter(connection, mainForm);

                    if (mainForm.pastPlusTurnoverParameter == 1)
                    {
                        // Plan 0 selects fact operations; PastOrFuture 0 makes the window start
                        // inclusive (>= pastDay).
                        makeReportOperation(pastDay, nowString, "Report10", "plus", nowString, connection, mainForm, Plan: 0, PastOrFuture: 0);
                    }
                    if (mainForm.pastMinusTurnoverParameter == 1)
                    {
                        makeReportOperation(pastDay, nowString, "Report11", "minus", nowString, connection, mainForm, Plan: 0, PastOrFuture: 0);
                    }
                    // Report12 = Report10 − Report11, computed after both are filled; incoming 80
                    // and outgoing 30 give 50.
                    if (mainForm.pastTotalTurnoverParameter == 1)
                    {
                        for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                        {
                            double tempReport10p = 0;

                            // Null and empty text both count as 0; any other value must convert to
                            // double or the catch ends the fill.
                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report10"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report10"].Value.ToString() == "")
                            {
                                tempReport10p = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report10"].Value != null)
                            {
                                tempReport10p = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report10"].Value);
                            }

                            double tempReport11p = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report11"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report11"].Value.ToString() == "")
                            {
                                tempReport11p = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report11"].Value != null)
                            {
                                tempReport11p = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report11"].Value);
                            }

                            double tempReport12p = tempReport10p - tempReport11p;

                            mainForm.dataGridViewTree2.Rows[i].Cells["Report12"].Value = tempReport12p;
                        }
                    }

                    if (mainForm.futurePlusTurnoverParameter == 1)
                    {
                        // PastOrFuture 1 makes the start exclusive (> now), so an operation
                        // executed exactly at the picker moment counts in the past window only.
                        makeReportOperation(nowString, futureDay, "Report13", "plus", nowString, connection, mainForm, Plan: 0, PastOrFuture: 1);
                    }
                    if (mainForm.futureMinusTurnoverParameter == 1)
                    {
                        makeReportOperation(nowString, futureDay, "Report14", "minus", nowString, connection, mainForm, Plan: 0, PastOrFuture: 1);
                    }
                    // Report15 = Report13 − Report14, with the same null-as-0 reading.
                    if (mainForm.futureTotalTurnoverParameter == 1)
                    {
                        for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                        {
                            double tempReport13f = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report13"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report13"].Value.ToString() == "")
                            {
                                tempReport13f = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report13"].Value != null)
                            {
                                tempReport13f = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report13"].Value);
                            }

                            double tempReport14f = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report14"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report14"].Value.ToString() == "")
                            {
                                tempReport14f = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report14"].Value != null)
                            {
                                tempReport14f = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report14"].Value);
                            }

                            double tempReport15f = tempReport13f - tempReport14f;

                            mainForm.dataGridViewTree2.Rows[i].Cells["Report15"].Value = tempReport15f;
                        }
                    }
                }
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Расчет значений колонки «Отчет2Plan»
        //
        public void fillReport2Plan(OleDbConnection connection, MainForm mainForm, string accurate)
        {
            // Plan counterpart of fillReport2: fills Report16Plan to Report21Plan from plan
            // operations (Plan 1) under the Plan switches.
            try
            {
                // The same early exit as fillReport2.
                if (mainForm.fillReportGo && mainForm.startWidht == true)
                {
                    return;
                }

                if (mainForm.dataGridViewTree2.Rows.Count != 0 && mainForm.reportYes2Plan)
                {
                    mainForm.Cursor = Cursors.WaitCursor;

                    string nameColumnObject2 = mainForm.nameColumnBase2;

                    int ObjectOrOperation = getFromBase.getInt(connection, "Columns", " WHERE NameColumnBase = '" + nameColumnObject2 + "'", "ObjectOrOperation", null);

                    // Two picker strings: nowString (flag false) ends the windows and starts the
                    // future one, nowString2 (flag true) is the registration cut-off for the past
                    // plan window; the future plan window uses nowString for both.
                    string nowString = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 2, false);
                    string nowString2 = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 2, true);

                    mainForm.measuringParameter = getMeasuringParameter(connection, mainForm);

                    if (mainForm.pastPlusTurnoverParameterPlan == 1)
                    {
                        // Past plan incoming into Report16Plan, inclusive start at pastDay.
                        makeReportOperation(pastDay, nowString, "Report16Plan", "plus", nowString2, connection, mainForm, Plan: 1, PastOrFuture: 0);
                    }
                    if (mainForm.pastMinusTurnoverParameterPlan == 1)
                    {
                        makeReportOperation(pastDay, nowString, "Report17Plan", "minus", nowString2, connection, mainForm, Plan: 1, PastOrFuture: 0);
                    }
                    if (mainForm.pastTotalTurnoverParameterPlan == 1)
                    {
                        // Report18Plan = Report16Plan − Report17Plan, computed after both are
                        // filled.
                        for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                        {
                            double tempReport16p = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report16Plan"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report16Plan"].Value.ToString() == "")
                            {
                                tempReport16p = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report16Plan"].Value != null)
                            {
                                tempReport16p = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report16Plan"].Value);
                            }

                            double tempReport17p = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report17Plan"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report17Plan"].Value.ToString() == "")
                            {
                                tempReport17p = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report17Plan"].Value != null)
                            {
                                tempReport17p = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report17Plan"].Value);
                            }

                            double tempReport18p = tempReport16p - tempReport17p;

                            mainForm.dataGridViewTree2.Rows[i].Cells["Report18Plan"].Value = tempReport18p;
                        }
                    }

                    if (mainForm.futurePlusTurnoverParameterPlan == 1)
                    {
                        // Future plan incoming into Report19Plan, exclusive start at the picker
                        // moment.
                        makeReportOperation(nowString, futureDay, "Report19Plan", "plus", nowString, connection, mainForm, Plan: 1, PastOrFuture: 1);
                    }
                    if (mainForm.futureMinusTurnoverParameterPlan == 1)
                    {
                        makeReportOperation(nowString, futureDay, "Report20Plan", "minus", nowString, connection, mainForm, Plan: 1, PastOrFuture: 1);
                    }
                    if (mainForm.futureTotalTurnoverParameterPlan == 1)
                    {
                        // Report21Plan = Report19Plan − Report20Plan.
                        for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                        {
                            double tempReport19f = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report19Plan"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report19Plan"].Value.ToString() == "")
                            {
                                tempReport19f = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report19Plan"].Value != null)
                            {
                                tempReport19f = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report19Plan"].Value);
                            }

                            double tempReport20f = 0;

                            if (mainForm.dataGridViewTree2.Rows[i].Cells["Report20Plan"].Value != null
                                && mainForm.dataGridViewTree2.Rows[i].Cells["Report20Plan"].Value.ToString() == "")
                            {
                                tempReport20f = 0;
                            }
                            else if (mainForm.dataGridViewTree2.Rows[i].Cells["Report20Plan"].Value != null)
                            {
                                tempReport20f = Convert.ToDouble(mainForm.dataGridViewTree2.Rows[i].Cells["Report20Plan"].Value);
                            }

                            double tempReport21f = tempReport19f - tempReport20f;

                            mainForm.dataGridViewTree2.Rows[i].Cells["Report21Plan"].Value = tempReport21f;
                        }
                    }
                }
                mainForm.Cursor = Cursors.Default;
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Расчет значений ячеек колонки «Отчет2» и «ПланФакт»
        //
        private void makeReportOperation(string dateStart, string dateFinish, string column, string figure, string taimerValue, OleDbConnection connection, MainForm mainForm, int Plan, int PastOrFuture)
        {
            // Fills one column of dataGridViewTree2 for every row. For a row it finds the
            // operations whose group column equals the row's value, executed inside the window and
            // registered by taimerValue, keeps the allowed types, and sums the measurement of the
            // objects linked to each operation on the figure side ("plus" or "minus"). The sum is
            // weighted by probability for future-dated operations, converted by rate, scaled by
            // the coefficient, rounded to cents and written.
            try
            {
                // courseRate means each object's value is converted at the rate of its operation's
                // execution date; when rates come from the base with courseAction 0, the whole sum
                // is converted once at the picker rate further down.
                bool courseRate = false;
                if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                {
                    courseRate = true;
                }

                string nameColumnObject2 = mainForm.nameColumnBase2;
                string FactPlan = "";

                // The FactPlan filter names the column without a table prefix and is appended to
                // both the operation query and the object queries.
                if (Plan == 1)
                {
                    FactPlan = " AND FactPlan = 1";
                }
                else
                {
                    FactPlan = " AND (FactPlan = 0 OR FactPlan IS Null)";
                }

                for (int i = 0; i < mainForm.dataGridViewTree2.Rows.Count; i++)
                {
                    // Collected per row and summed at the end; each entry is one object's
                    // contribution.
                    List<double> TurnoverList = new List<double>();

                    // The row's group value; a null cell throws and the catch ends the fill for
                    // this and all later rows.
                    string tempColumn = mainForm.dataGridViewTree2.Rows[i].Cells["ColumnTree2"].Value.ToString();
                    OleDbCommand command2 = null;

                    double temp1f = 0;

                    List<int> Probabilitylist = new List<int>();
                    List<string> TimeExecutionlist = new List<string>();
                    string firstFilter = "";
                    string sqlQuery1 = "";
                    string operTable1 = "Operations";
                    // Query head for Operations built by mainForm.getLinkFilter1; WHERE clauses
                    // are appended to it below.
                    string tempTable8 = mainForm.getLinkFilter1(1, 1, 3, sqlQuery1, operTable1, "SELECT Operations.* ", false);
                    // "=" turns the start test into >= for the past window; the empty string
                    // leaves > for the future window.
                    string tempOperator = "=";
                    if (PastOrFuture == 1)
                    {
                        tempOperator = "";
                    }

                    // Either blank label selects operations whose group column is null or empty.
                    if (tempColumn == "<пусто>" || tempColumn == "<blank>")
                    {
                        // Dates sit between # marks as Jet date literals; stringFilterPlus2 and
                        // criteriumMain2 are appended unchanged from the form, followed by the
                        // fact/plan filter.
                        firstFilter = tempTable8 + " WHERE (Operations.[" + nameColumnObject2 + "] is Null OR [Operations." + nameColumnObject2 + "] = '') " +
                            "AND Operations.TimeExecution >" + tempOperator + " #" + dateStart + "# AND Operations.TimeExecution <= #" + dateFinish + "# " +
                            "AND Operations.TimeRegistration <= #" + taimerValue + "#" +
                            mainForm.stringFilterPlus2 + mainForm.criteriumMain2 + FactPlan;
                    }
                    else
                    {
                        // Single quotes in the group value are doubled so the Jet string literal
                        // stays intact.
                        firstFilter = tempTable8 + " WHERE [Operations." + nameColumnObject2 + "] = '" + tempColumn.Replace("'", "''") + "' " +
                            "AND Operations.TimeExecution >" + tempOperator + " #" + dateStart + "# AND Operations.TimeExecution <= #" + dateFinish + "# " +
                            "AND Operations.TimeRegistration <= #" + taimerValue + "#" +
                            mainForm.stringFilterPlus2 + mainForm.criteriumMain2 + FactPlan;
                    }

                    List<double> tempTurnoverList = new List<double>();
                    OleDbCommand command1 = new OleDbCommand(firstFilter, connection);
                    DataTable tab1 = new DataTable("OperationReport");
                    OleDbDataAdapter ad1 = new OleDbDataAdapter(command1);
                    // The whole operation list is loaded into a DataTable before any object query
                    // runs.
                    ad1.Fill(tab1);
                    int OperationType = 0;
                    List<int> IDlist = new List<int>();
                    List<int> TypeOperationlist = new List<int>();

                    for (int j = 0; j < tab1.Rows.Count; j++)
                    {
                        OperationType = tab1.Rows[j].Field<int>("TypeOperation");

                        // TurnoverFullOrShort 0 keeps every operation; 1 keeps only types 1, 4, 5,
                        // 8, 9 and 10; any other value skips them all, so the cell becomes 0.
                        if (mainForm.TurnoverFullOrShort != 0)
                        {
                            if (mainForm.TurnoverFullOrShort != 1)
                            {
                                continue;
                            }
                            if (OperationType != 1 && OperationType != 4 && OperationType != 5 && OperationType != 8 && OperationType != 9 && OperationType != 10)
                            {
                                continue;
                            }
                        }

                        // Three parallel lists indexed by j, one entry per kept operation.
                        IDlist.Add(tab1.Rows[j].Field<int>("ID"));
                        TypeOperationlist.Add(OperationType);
                        TimeExecutionlist.Add(tab1.Rows[j].Field<DateTime>("TimeExecution").ToString());
                        // A null Probability counts as 100 percent.
                        if (tab1.Rows[j].Field<int?>("Probability") == null)
                        {
                            Probabilitylist.Add(100);
                        }
                        else
                        {
                            Probabilitylist.Add(tab1.Rows[j].Field<int>("Probability"));
                        }
                    }

                    string sqlQuery = "";
                    string objectTable = "Objects";
                    // Query head for Objects; the link conditions below select objects by their
                    // Plus or Minus operation ID.
                    string tempTable = mainForm.getLinkFilter1(0, 1, 3, sqlQuery, objectTable, "SELECT Objects.* ", false);

                    // Each kept operation is handled on its own; its objects add entries to
                    // TurnoverList.
                    for (int j = 0; j < IDlist.Count; j++)
                    {
                        double minus1t = 0;

                        // Type-4 documents net their outgoing side against their incoming side.
                        // figure picks which link holds the opposite side, and minus1t sums every
                        // object on it.
                        if (TypeOperationlist[j] == 4)
                        {
                            string filterString = "";
                            // For "plus" the opposite side is the objects whose Minus is this
                            // operation, for "minus" those whose Plus is; minus1t stays 0 for
                            // other types.
                            if (figure == "plus")
                            {
                                filterString = tempTable + " WHERE minus = " + IDlist[j] + FactPlan;
                            }
                            else if (figure == "minus")
                            {
                                filterString = tempTable + " WHERE plus = " + IDlist[j] + FactPlan;
                            }
                            OleDbCommand command3 = new OleDbCommand(filterString, connection);
                            OleDbDataReader reader3 = command3.ExecuteReader();

                            while (reader3.Read())
                            {
                                // A real measurement column is summed, rate-converted at the
                                // operation's execution date when courseRate is set; ElementNum
                                // counts one per object.
                                if (mainForm.measuringParameter != "ElementNum" && mainForm.measuringParameter != null && mainForm.measuringParameter != "")
                                {
                                    if (courseRate)
                                    {
                                        double tempRate1p = mainForm.getRate(Convert.ToDateTime(TimeExecutionlist[j]));
                                        if (reader3[mainForm.measuringParameter].ToString() != "")
                                        {
                                            minus1t += Convert.ToDouble(reader3[mainForm.measuringParameter].ToString()) * tempRate1p;
                                        }
                                    }
                                    else
                                    {
                                        if (reader3[mainForm.measuringParameter].ToString() != "")
                                        {
                                            minus1t += Convert.ToDouble(reader3[mainForm.measuringParameter].ToString());
                                        }
                                    }
                                }
                                else if (mainForm.measuringParameter == "ElementNum")
                                {
                                    minus1t++;
                                }
                            }
                            reader3.Close();
                        }
                        // Objects on the figure side: figure is used as the column name itself, so
                        // only "plus" and "minus" fit here.
                        command2 = new OleDbCommand(tempTable + " WHERE " + figure + " = " + IDlist[j] + FactPlan, connection);
                        OleDbDataReader reader2 = command2.ExecuteReader();
                        while (reader2.Read())
                        {
                            // Declared per object, so each object adds its own entry; for type 4
                            // each object is compared against the whole opposite-side total
                            // minus1t.
                            double plus1 = 0;
                            int tempObject1 = Convert.ToInt32(reader2["ID"]);
                            string nameObject = reader2["NameObject"].ToString();

                            // With no measurement set, plus1 stays 0 and a 0 entry is added.
                            if (mainForm.measuringParameter != null && mainForm.measuringParameter != "")
                            {
                                if (mainForm.measuringParameter != "ElementNum" && reader2[mainForm.measuringParameter] != null
                                    && reader2[mainForm.measuringParameter].ToString() != "")
                                {
                                    double temp1 = Convert.ToDouble(reader2[mainForm.measuringParameter].ToString());
                                    if (courseRate)
                                    {
                                        double tempRate1 = mainForm.getRate(Convert.ToDateTime(TimeExecutionlist[j]));
                                        plus1 += temp1 * tempRate1;
                                    }
                                    else
                                    {
                                        plus1 = temp1;
                                    }
                                }
                                if (mainForm.measuringParameter == "ElementNum")
                                {
                                    plus1++;
                                }
                            }

                            //
                            // Поступления
                            //
                            if (TypeOperationlist[j] != 4 || mainForm.TurnoverFullOrShort == 0)
                            {
                                // Weighting applies only to operations executed after today's date
                                // (DateTime.Today, not the picker); earlier ones count in full. A
                                // value of 200 at 30 percent adds 60.
                                if (mainForm.probabilityParameter == 1)
                                {
                                    if (DateTime.Parse(TimeExecutionlist[j].ToString()) > DateTime.Today)
                                    {
                                        TurnoverList.Add((plus1 * Probabilitylist[j]) / 100);
                                    }
                                    else
                                    {
                                        TurnoverList.Add(plus1);
                                    }
                                }
                                else
                                {
                                    TurnoverList.Add(plus1);
                                }
                            }
                            //
                            // Сложный документ
                            //
                            else if (TypeOperationlist[j] == 4 && mainForm.TurnoverFullOrShort == 1)
                            {
                                // Type 4 in short mode adds only a positive excess plus1 −
                                // minus1t, whichever side figure picks: 100 against 40 adds 60, or
                                // 30 at 50 percent for a future operation; an equal or smaller
                                // plus1 adds nothing.
                                if (mainForm.probabilityParameter == 1)
                                {
                                    if (DateTime.Parse(TimeExecutionlist[j].ToString()) > DateTime.Today)
                                    {
                                        if (plus1 != minus1t)
                                        {
                                            if (figure == "plus" && plus1 > minus1t)
                                            {
                                                TurnoverList.Add(((plus1 - minus1t) * Probabilitylist[j]) / 100);
                                            }
                                            else if (figure == "plus" && plus1 < minus1t)
                                            {

                                            }
                                            else if (figure == "minus" && plus1 > minus1t)
                                            {
                                                TurnoverList.Add(((plus1 - minus1t) * Probabilitylist[j]) / 100);
                                            }
                                            else if (figure == "minus" && plus1 < minus1t)
                                            {

                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (plus1 != minus1t)
                                        {
                                            if (figure == "plus" && plus1 > minus1t)
                                            {
                                                TurnoverList.Add(plus1 - minus1t);
                                            }
                                            else if (figure == "plus" && plus1 < minus1t)
                                            {

                                            }
                                            else if (figure == "minus" && plus1 > minus1t)
                                            {
                                                TurnoverList.Add(plus1 - minus1t);
                                            }
                                            else if (figure == "minus" && plus1 < minus1t)
                                            {

                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (mainForm.probabilityParameter != 1 && plus1 != minus1t)
                                    {
                                        if (figure == "plus" && plus1 > minus1t)
                                        {
                                            TurnoverList.Add(plus1 - minus1t);
                                        }
                                        else if (figure == "plus" && plus1 < minus1t)
                                        {

                                        }
                                        else if (figure == "minus" && plus1 > minus1t)
                                        {
                                            TurnoverList.Add(plus1 - minus1t);
                                        }
                                        else if (figure == "minus" && plus1 < minus1t)
                                        {

                                        }
                                    }
                                }
                            }
                        }
                        reader2.Close();
                    }
                    // Sum of all objects of all kept operations for this row.
                    double temp3t = TurnoverList.Sum();
                    //
                    // Здесь необходимо учитывать курс валюты
                    //
                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 0)
                    {
                        // Rates from the base without per-object conversion: the whole sum is
                        // converted once at the picker date rate.
                        double tempRate2 = mainForm.getRate(mainForm.dateTimePicker.Value);
                        temp3t = temp3t * tempRate2;
                    }

                    // Optional global multiplier applied after conversion.
                    if (mainForm.YesNoCoefficient == 1)
                    {
                        temp3t = temp3t * mainForm.Coefficient;
                    }

                    // Rounded to cents before it is written.
                    temp1f = Math.Round(temp3t, 2);

                    if (mainForm.dataGridViewTree2.Rows.Count != 0)
                    {
                        mainForm.dataGridViewTree2.Rows[i].Cells[column].Value = temp1f;
                    }
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Расчет значений ячеек колонки «Отчет» и «ПланФакт»
        //
        private void makeReportTurnoverPlus(string date, string date2, string column, string columnRate, string taimerValue, int numSaldoColumn, string filterFactPlan, OleDbConnection connection, MainForm mainForm,
        double currentRateFromBase, List<string> nameTextColumn, bool identicList, string nameColumnObject2, DateTime timer,
        DataGridViewRow newRow, string accurate)
        {
            // Computes one turnover cell (column) for one tree row and adds its rate difference to
            // columnRate. numSaldoColumn 0 is the past window, incoming operations executed
            // between date and date2; 2 is the future window, incoming operations registered by
            // now and executed after it. Each object found is handled by its incoming operation
            // type, and some types look at the objects the same operation took out and compare
            // text columns to decide what counts.
            try
            {
                // Sum of getCourse results for every object whose value was converted; added to
                // the rate-difference cell at the end.
                double RateDifference = 0;
                // Reset so converted sums from an earlier call are not reused before this call's
                // first getCourse.
                curSumPlus = 0;
                curSumMinus = 0;

                // The row's group value; a null cell throws and the catch skips this cell.
                string tempColumn = newRow.Cells["ColumnTree"].Value.ToString();
                OleDbCommand command1;
                double temp3t = 0;
                List<double> TurnoverList = new List<double>();
                List<double> tempTurnoverList = new List<double>();

                // Filters for the blank row and for a named row; the named value has its single
                // quotes doubled.
                string blankNameLink = "([" + nameColumnObject2 + "] = '' OR [" + nameColumnObject2 + "] IS Null) ";
                string notBlankNameLink = "[" + nameColumnObject2 + "] = '" + tempColumn.Replace("'", "''") + "' ";

                string firstFilter = "";
                string sqlQuery2 = "";
                // o1 is the incoming operation via Objects.Plus, o2 the outgoing one via
                // Objects.Minus; LEFT JOIN keeps objects with no outgoing operation, whose o2
                // fields are null.
                string tempTable5 = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.Id) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.Id";

                // The head selects every object column plus o1's type and probability and both
                // operations' execution and registration times, under the aliases the loop reads.
                string operTable2 = mainForm.getLinkFilter1(0, 1, 3, sqlQuery2, tempTable5, " SELECT Objects.*, o1.TypeOperation, o1.Probability, o1.TimeExecution AS Ex1, o2.TimeExecution AS Ex2, " +
                                                                                                "o1.TimeRegistration AS Reg1, o2.TimeRegistration AS Reg2 ", false);

                // Picker text formatted the same way as fillReport's nowString.
                String nowString = convertDate.convert(accurate, mainForm.dateTimePicker.Value, 2, false);

                // Future mode: o1 registered before its execution, registered by the picker and
                // executed after it, so announced but not yet carried out at the picker moment.
                // date and date2 do not enter this query.
                if (numSaldoColumn == 2)
                {
                    string tempBox3 = " AND o1.TimeRegistration < o1.TimeExecution AND o1.TimeRegistration <= #" + nowString + "# AND o1.TimeExecution > #" + nowString + "#";
                    if (tempColumn == getCulture.getMessage(408))
                    {
                        firstFilter = operTable2 + " WHERE " + blankNameLink + mainForm.stringFilterPlus +
                            mainForm.criteriumMain + filterFactPlan + tempBox3;
                    }
                    else
                    {
                        firstFilter = operTable2 + " WHERE " + notBlankNameLink + mainForm.stringFilterPlus +
                            mainForm.criteriumMain + filterFactPlan + tempBox3;
                    }
                }
                else if (numSaldoColumn == 0)
                {
                    if (tempColumn == getCulture.getMessage(408))
                    {
                        firstFilter = operTable2 + " WHERE " + blankNameLink + "AND o1.TimeExecution >= #" + date + "# " +
                            mainForm.stringFilterPlus + mainForm.criteriumMain +
                            " AND o1.TimeExecution <= #" + date2 + "#" + filterFactPlan;
                    }
                    else
                    {
                        firstFilter = operTable2 + " WHERE " + notBlankNameLink + "AND o1.TimeExecution >= #" + date + "# " +
                            mainForm.stringFilterPlus + mainForm.criteriumMain +
                            " AND o1.TimeExecution <= #" + date2 + "#" + filterFactPlan;
                    }
                }

                OleDbDataReader reader1 = null;
                List<double> tempTurnoverList3 = new List<double>();
                command1 = new OleDbCommand(firstFilter, connection);

                // Per-object conversion through getCourse happens only when both rate switches are
                // 1.
                bool courseRate = false;
                if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                {
                    courseRate = true;
                }

                reader1 = command1.ExecuteReader();
                if (reader1 != null)
                {
                    while (reader1.Read())
                    {
                        string nameObject = reader1["NameObject"].ToString();
                        int tempObject1 = Convert.ToInt32(reader1["ID"]);
                        // ID of the incoming operation; the cases below query objects whose Minus
                        // equals it, the objects the same operation took out.
                        int tempHave2 = Convert.ToInt32(reader1["Plus"]);
                        int tempNumberObject2 = 0;
                        // Minus may be null for objects still held; a database null reads as empty
                        // text, so the test leaves 0.
                        if (reader1["Minus"] != null && reader1["Minus"].ToString() != "")
                        {
                            tempNumberObject2 = Convert.ToInt32(reader1["Minus"]);
                        }

                        int tempTypeOperation = 0;
                        // A missing incoming type gives 0, which no case handles, so the object
                        // adds nothing.
                        if (reader1["TypeOperation"] != null && reader1["TypeOperation"].ToString() != "")
                        {
                            tempTypeOperation = Convert.ToInt32(reader1["TypeOperation"]);
                        }

                        // Left at year 1 when the joined field is null; getCourse receives these
                        // values as they are.
                        DateTime dateExecutionPlus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                        DateTime dateExecutionMinus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                        DateTime dateRegistrationPlus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                        DateTime dateRegistrationMinus = new DateTime(1, 1, 1, 1, 1, 1, 1);

                        if (reader1["Ex1"] != null && reader1["Ex1"].ToString() != "")
                        {
                            dateExecutionPlus = Convert.ToDateTime(reader1["Ex1"].ToString());
                        }
                        if (reader1["Ex2"] != null && reader1["Ex2"].ToString() != "")
                        {
                            dateExecutionMinus = Convert.ToDateTime(reader1["Ex2"].ToString());
                        }
                        if (reader1["Reg1"] != null && reader1["Reg1"].ToString() != "")
                        {
                            dateRegistrationPlus = Convert.ToDateTime(reader1["Reg1"].ToString());
                        }
                        if (reader1["Reg2"] != null && reader1["Reg2"].ToString() != "")
                        {
                            dateRegistrationMinus = Convert.ToDateTime(reader1["Reg2"].ToString());
                        }

                        double temp1 = 0;
                        // temp1 is this object's measurement: 0 for ElementNum, an empty cell or
                        // an unset measurement.
                        if (!mainForm.measuringParameter.Equals("ElementNum") && mainForm.measuringParameter != null
                            && mainForm.measuringParameter.ToString() != "")
                        {
                            if (reader1[mainForm.measuringParameter].ToString() != "" && reader1[mainForm.measuringParameter] != null)
                            {
                                temp1 = Convert.ToDouble(reader1[mainForm.measuringParameter].ToString());
                            }
                        }

                        // temp1t is 0 for each object; the ElementNum branches raise it to 1 and
                        // add that, so every object counts once.
                        double temp1t = 0;
                        // tempMeasuringParameterPlus changes only when the measurement cell is
                        // non-empty, so an empty cell leaves the previous object's figure in place
                        // for the cases that read it.
                        if (mainForm.measuringParameter != null && mainForm.measuringParameter != "")
                        {
                            if (!mainForm.measuringParameter.Equals("ElementNum") && reader1[mainForm.measuringParameter].ToString() != "")
                            {
                                tempMeasuringParameterPlus = temp1;
                            }
                        }

                        List<string> nameValue = new List<string>();

                        // Trimmed text values of this object, compared in the cases below with
                        // those of the objects its incoming operation took out.
                        if (mainForm.TurnoverFullOrShort == 1)
                        {
                            for (int j = 0; j < nameTextColumn.Count; j++)
                            {
                                nameValue.Add(reader1[nameTextColumn[j]].ToString().Trim());
                            }
                        }

                        // Text of a double, so it is never empty; the tempStringValue tests below
                        // reduce to the measurement checks.
                        string tempStringValue = temp1.ToString();

                        int probability = 100;

                        // With the switch off, probability stays 100, so the /100 divisions in
                        // branches that still apply it leave values unchanged.
                        if (mainForm.probabilityParameter == 1)
                        {
                            if (reader1["Probability"].ToString() != "")
                            {
                                probability = Convert.ToInt32(reader1["Probability"].ToString());
                            }
                        }

                        int tempCount = 0;

                        string sqlQuery1 = "";
                        string operTable1 = "Objects";
                        // Query head over Objects for the counterpart lookups in the cases below.
                        string tempTable8 = mainForm.getLinkFilter1(0, 1, 3, sqlQuery1, operTable1, " SELECT Objects.* ", false);

                        // Dispatch on the incoming operation's type: 1, 9 and 11 share one rule, 2
                        // and 3 another, 4 its own, 6 and 7 another, and every other type adds
                        // nothing.
                        switch (tempTypeOperation)
                        {
                            //
                            // Сложный документ (перемещение)
                            //
                            case 1:
                            case 9:
                            case 11:
                                // Needs a measurement: ElementNum or a set measurement column.
                                if ((mainForm.measuringParameter != null && mainForm.measuringParameter != "")
                                    && (((mainForm.measuringParameter == "ElementNum"))
                                    || tempStringValue != ""))
                                {
                                    // Future mode takes every object the query returned, weighted
                                    // by its incoming operation's probability when the switch is
                                    // on.
                                    if (numSaldoColumn == 2)
                                    {
                                        if (mainForm.probabilityParameter == 1)
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    // getCourse in turnover form (saldo false) sets
                                                    // curSumPlus to the value at the start-date rate,
                                                    // which becomes the turnover entry; the change in
                                                    // value up to the end date goes into RateDifference.
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add((curSumPlus * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add((temp1 * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add(curSumPlus);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add(temp1);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                        }
                                    }
                                    else if (dateExecutionPlus >= pastDayTrue && dateExecutionPlus <= futureDayTrue)
                                    {
                                        if (courseRate)
                                        {
                                            if (mainForm.measuringParameter != "ElementNum")
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                    false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                TurnoverList.Add(curSumPlus);
                                            }
                                            else if (mainForm.measuringParameter == "ElementNum")
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                        else
                                        {
                                            if (mainForm.measuringParameter != "ElementNum")
                                            {
                                                TurnoverList.Add(temp1);
                                            }
                                            else if (mainForm.measuringParameter == "ElementNum")
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                    }
                                }
                                // Перемещение
                                break;
                            //
                            // Комплект
                            //
                            case 2:
                            case 3:
                                // Kits: the objects the same operation took out are split by
                                // whether their text values equal this object's; tempTurnoverList1
                                // collects the measurements of matching ones, tempTurnoverList2
                                // those of differing ones.
                                List<double> tempTurnoverList1 = new List<double>();
                                List<double> tempTurnoverList2 = new List<double>();

                                OleDbCommand command3 = new OleDbCommand(tempTable8 + " WHERE Minus = " + tempHave2 + filterFactPlan, connection);
                                OleDbDataReader reader3 = command3.ExecuteReader();
                                while (reader3.Read())
                                {
                                    List<string> nameValue1 = new List<string>();
                                    // Only with a real measurement in mode 1; otherwise both lists
                                    // stay empty.
                                    if (mainForm.measuringParameter != "ElementNum" && mainForm.TurnoverFullOrShort == 1)
                                    {
                                        for (int j = 0; j < nameTextColumn.Count; j++)
                                        {
                                            nameValue1.Add(reader3[nameTextColumn[j]].ToString());
                                        }
                                        // Reset per counterpart, then cleared by any differing
                                        // value or a length mismatch.
                                        identicList = true;

                                        if (nameValue.Count == nameValue1.Count)
                                        {
                                            for (int j = 0; j < nameValue.Count; j++)
                                            {
                                                if (nameValue[j] != nameValue1[j])
                                                {
                                                    identicList = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            identicList = false;
                                        }

                                        // Each part's measurement is counted once, however
                                        // many text columns were compared.
                                        if (nameValue1.Count > 0)
                                        {
                                            if (!identicList)
                                            {
                                                if (mainForm.measuringParameter != "" && reader3[mainForm.measuringParameter] != null
                                                    && reader3[mainForm.measuringParameter].ToString() != "")
                                                {
                                                    tempTurnoverList2.Add(Convert.ToDouble(reader3[mainForm.measuringParameter].ToString()));
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "" && reader3[mainForm.measuringParameter].ToString() != "")
                                                {
                                                    tempTurnoverList1.Add(Convert.ToDouble(reader3[mainForm.measuringParameter].ToString()));
                                                }
                                            }
                                        }
                                    }
                                }
                                reader3.Close();

                                // ElementNum: each object counts once, weighted by probability in
                                // future mode when the switch is on; courseRate changes nothing
                                // here.
                                if (mainForm.measuringParameter == "ElementNum")
                                {
                                    if (numSaldoColumn == 2)
                                    {
                                        if (mainForm.probabilityParameter == 1)
                                        {
                                            if (courseRate)
                                            {
                                                temp1t++;
                                                TurnoverList.Add((temp1t * probability) / 100);
                                            }
                                            else
                                            {
                                                temp1t++;
                                                TurnoverList.Add((temp1t * probability) / 100);
                                            }
                                        }
                                        else
                                        {
                                            if (courseRate)
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                            else
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (courseRate)
                                        {
                                            temp1t++;
                                            TurnoverList.Add(temp1t);
                                        }
                                        else
                                        {
                                            temp1t++;
                                            TurnoverList.Add(temp1t);
                                        }
                                    }
                                }
                                else if (tempTurnoverList1.Sum() != 0 && tempTurnoverList2.Sum() == 0)
                                {
                                    if (courseRate && numSaldoColumn == 0)
                                    {
                                        RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                            false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                    }
                                }
                                else if ((tempTurnoverList1.Sum() == 0 && tempTurnoverList2.Sum() != 0) || mainForm.TurnoverFullOrShort == 0)
                                {
                                    if (numSaldoColumn == 2)
                                    {
                                        if (mainForm.probabilityParameter == 1)
                                        {
                                            if (courseRate)
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                TurnoverList.Add((curSumPlus * probability) / 100);
                                            }
                                            else
                                            {
                                                // tempMeasuringParameterPlus is the shared field set
                                                // while reading this object, not temp1.
                                                TurnoverList.Add((tempMeasuringParameterPlus * probability) / 100);
                                            }
                                        }
                                        else
                                        {
                                            if (courseRate)
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                TurnoverList.Add(curSumPlus);
                                            }
                                            else
                                            {
                                                TurnoverList.Add(tempMeasuringParameterPlus);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (courseRate)
                                        {
                                            RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                       false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                            TurnoverList.Add(curSumPlus);
                                        }
                                        else
                                        {
                                            TurnoverList.Add(tempMeasuringParameterPlus);
                                        }
                                    }
                                }
                                else if (tempTurnoverList1.Sum() != 0 && tempTurnoverList2.Sum() != 0)
                                {
                                    if (mainForm.probabilityParameter == 1 && numSaldoColumn == 2)
                                    {
                                        if (dateRegistrationPlus != dateExecutionPlus && dateExecutionPlus > timer && dateRegistrationPlus <= timer)
                                        {
                                            if (courseRate)
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                    false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                TurnoverList.Add((curSumPlus * probability) / 100);
                                            }
                                            else
                                            {
                                                TurnoverList.Add((tempTurnoverList2.Sum() * probability) / 100);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (courseRate)
                                        {
                                            RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                    false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                            TurnoverList.Add(curSumPlus);
                                        }
                                        else
                                        {
                                            TurnoverList.Add(tempTurnoverList2.Sum());
                                        }
                                    }
                                }

                                // Комплект
                                break;
                            //
                            // Списание с количеством
                            //
                            case 4:
                                // Write-off with quantity: read the objects the same operation
                                // took out; their text values are collected for the comparison
                                // with this object's, and their measurement becomes
                                // tempMeasuringParameterMinus.
                                List<string> nameValue2 = new List<string>();

                                OleDbCommand command2 = new OleDbCommand(tempTable8 + " WHERE Minus = " + tempHave2 + filterFactPlan, connection);
                                OleDbDataReader reader4 = command2.ExecuteReader();

                                while (reader4.Read())
                                {
                                    string nameObject1 = reader4["NameObject"].ToString();

                                    if (mainForm.measuringParameter != "ElementNum" && mainForm.measuringParameter != ""
                                       && reader4[mainForm.measuringParameter] != null && reader4[mainForm.measuringParameter].ToString() != "")
                                    {
                                        // Overwritten per counterpart, so with several only the
                                        // last one's measurement remains.
                                        tempMeasuringParameterMinus = Convert.ToDouble(reader4[mainForm.measuringParameter].ToString());
                                    }
                                    else
                                    {
                                        tempMeasuringParameterMinus = 0;
                                    }
                                    tempMeasuringParameterMinus += temp1t;

                                    if (mainForm.TurnoverFullOrShort == 1)
                                    {
                                        for (int j = 0; j < nameTextColumn.Count; j++)
                                        {
                                            // nameValue2 grows across all counterparts, so with
                                            // two or more of them it is longer than nameValue and
                                            // the comparison below fails: two text columns and two
                                            // counterparts give four entries against two.
                                            nameValue2.Add(reader4[nameTextColumn[j]].ToString().Trim());
                                        }
                                    }
                                }
                                reader4.Close();

                                // In mode 0 nothing sets identicList here, so it keeps the false
                                // both callers pass; cases 2, 3, 6 and 7 also set it only in mode
                                // 1.
                                if (mainForm.TurnoverFullOrShort == 1)
                                {
                                    identicList = true;

                                    if (nameValue.Count == nameValue2.Count)
                                    {
                                        for (int j = 0; j < nameValue.Count; j++)
                                        {
                                            if (nameValue[j] != nameValue2[j])
                                            {
                                                identicList = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        identicList = false;
                                    }
                                }

                                // Future mode.
                                if (numSaldoColumn == 2)
                                {
                                    if (identicList)
                                    {
                                        // Matching counterpart: the net value counts only if the
                                        // incoming operation was registered before execution and
                                        // the object's measurement is at least the counterpart's;
                                        // 100 and 40 give 60, or 30 at probability 50. The
                                        // probability is applied even with the switch off, where
                                        // it is 100.
                                        if (dateRegistrationPlus != dateExecutionPlus && tempMeasuringParameterPlus >= tempMeasuringParameterMinus)
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add(((curSumPlus - curSumMinus) * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add(((tempMeasuringParameterPlus - tempMeasuringParameterMinus) * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                        }
                                    }
                                    else if (!identicList)
                                    {
                                        if (mainForm.probabilityParameter == 1)
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add((curSumPlus * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add((tempMeasuringParameterPlus * probability) / 100);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add((temp1t * probability) / 100);
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add(curSumPlus);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add(tempMeasuringParameterPlus);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // Past mode: a matching counterpart adds the net value when it
                                    // is not negative, and a differing one adds the full value.
                                    // With courseRate the net is curSumPlus − curSumMinus from the
                                    // getCourse call just before.
                                    if (identicList)
                                    {
                                        if (tempMeasuringParameterPlus >= tempMeasuringParameterMinus)
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add((curSumPlus - curSumMinus));
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add((tempMeasuringParameterPlus - tempMeasuringParameterMinus));
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                        }
                                    }
                                    else if (!identicList)
                                    {
                                        if (courseRate)
                                        {
                                            if (mainForm.measuringParameter != "ElementNum")
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                    false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                TurnoverList.Add(curSumPlus);
                                            }
                                            else if (mainForm.measuringParameter == "ElementNum")
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                        else
                                        {
                                            if (mainForm.measuringParameter != "ElementNum")
                                            {
                                                TurnoverList.Add(tempMeasuringParameterPlus);
                                            }
                                            else if (mainForm.measuringParameter == "ElementNum")
                                            {
                                                temp1t++;
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                    }
                                }

                                // РасходныйОрдер
                                break;
                            //
                            // Изменение регистра
                            //
                            case 6:
                            case 7:

                                // Register changes: each object taken out by the same operation is
                                // compared on its own; a differing one adds this object's value
                                // once per such counterpart, while a matching one adds only a rate
                                // difference in the past window or, for ElementNum in mode 1, a
                                // count when the operation is pending.
                                OleDbCommand command4 = new OleDbCommand(tempTable8 + " WHERE Minus = " + tempHave2 + filterFactPlan, connection);
                                OleDbDataReader reader5 = command4.ExecuteReader();
                                List<string> tempNameValue = new List<string>();

                                while (reader5.Read())
                                {
                                    if (mainForm.TurnoverFullOrShort == 1)
                                    {
                                        // Each child is compared on its own text values.
                                        tempNameValue.Clear();
                                        for (int j = 0; j < nameTextColumn.Count; j++)
                                        {
                                            tempNameValue.Add(reader5[nameTextColumn[j]].ToString());
                                        }
                                        // In mode 0 the comparison above is skipped, so
                                        // identicList keeps false and every counterpart takes the
                                        // differing path.
                                        identicList = true;

                                        if (nameValue.Count == tempNameValue.Count)
                                        {
                                            for (int j = 0; j < nameValue.Count; j++)
                                            {
                                                if (nameValue[j] != tempNameValue[j])
                                                {
                                                    identicList = false;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            identicList = false;
                                        }
                                    }
                                    if (!identicList)
                                    {
                                        if (numSaldoColumn == 2)
                                        {
                                            if (mainForm.probabilityParameter == 1)
                                            {
                                                if (courseRate)
                                                {
                                                    if (mainForm.measuringParameter != "ElementNum")
                                                    {
                                                        RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                            false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                        TurnoverList.Add((curSumPlus * probability) / 100);
                                                    }
                                                    else if (mainForm.measuringParameter == "ElementNum")
                                                    {
                                                        temp1t++;
                                                        TurnoverList.Add((temp1t * probability) / 100);
                                                    }
                                                }
                                                else
                                                {
                                                    if (mainForm.measuringParameter != "ElementNum")
                                                    {
                                                        TurnoverList.Add((tempMeasuringParameterPlus * probability) / 100);
                                                    }
                                                    else if (mainForm.measuringParameter == "ElementNum")
                                                    {
                                                        temp1t++;
                                                        TurnoverList.Add((temp1t * probability) / 100);
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (courseRate)
                                                {
                                                    if (mainForm.measuringParameter != "ElementNum")
                                                    {
                                                        RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                            false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                        TurnoverList.Add(curSumPlus);
                                                    }
                                                    else if (mainForm.measuringParameter == "ElementNum")
                                                    {
                                                        temp1t++;
                                                        TurnoverList.Add(temp1t);
                                                    }
                                                }
                                                else
                                                {
                                                    if (mainForm.measuringParameter != "ElementNum")
                                                    {
                                                        TurnoverList.Add(tempMeasuringParameterPlus);
                                                    }
                                                    else if (mainForm.measuringParameter == "ElementNum")
                                                    {
                                                        temp1t++;
                                                        TurnoverList.Add(temp1t);
                                                    }
                                                }
                                            }

                                        }
                                        else
                                        {
                                            if (courseRate)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                        false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                                    TurnoverList.Add(curSumPlus);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum")
                                                {
                                                    TurnoverList.Add(tempMeasuringParameterPlus);
                                                }
                                                else if (mainForm.measuringParameter == "ElementNum")
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                        }
                                    }
                                    else if (identicList)
                                    {
                                        if (mainForm.measuringParameter != "ElementNum")
                                        {
                                            if (courseRate && numSaldoColumn == 0)
                                            {
                                                RateDifference += getCourse(connection, mainForm, tempObject1, tempMeasuringParameterPlus, numSaldoColumn,
                                                    false, dateExecutionPlus, dateExecutionMinus, dateRegistrationMinus);
                                            }
                                        }
                                        else if (mainForm.measuringParameter == "ElementNum")
                                        {
                                            // Counts the object when its incoming operation was
                                            // registered before execution, registered by the
                                            // picker moment and executes after it.
                                            if (mainForm.TurnoverFullOrShort == 1)
                                            {
                                                if (dateRegistrationPlus != dateExecutionPlus && dateExecutionPlus > timer && dateRegistrationPlus <= timer)
                                                {
                                                    temp1t++;
                                                    TurnoverList.Add(temp1t);
                                                }
                                            }
                                        }
                                    }
                                }
                                reader5.Close();

                                // Изменение регистра
                                break;

                        }    // по типам операций

                    }   //Конец цикла
                }

                if (reader1 != null)
                {
                    // Closed after the loop, before the sum is formed.
                    reader1.Close();
                }
                //
                // Здесь необходимо учитывать курс валюты
                //
                double temp2f = TurnoverList.Sum();
                // Per-object conversion already happened through getCourse; without it, rates from
                // the base convert the whole sum once at the picker rate.
                if (mainForm.rateFromBase == 1 && mainForm.courseAction == 0)
                {
                    temp2f = temp2f * currentRateFromBase;
                }

                // The same optional coefficient as in the other fills.
                if (mainForm.YesNoCoefficient == 1)
                {
                    temp2f = temp2f * mainForm.Coefficient;
                }
                // Rounded to cents before writing.
                temp3t = Math.Round(temp2f, 2);

                newRow.Cells[column].Value = temp3t;

                double tempValue = 0;
                // The rate-difference cell already holds makeReportSaldo's figure from the same
                // row when per-object rates are on; this call's RateDifference is added to it.
                // With rates off the cell is set to 0, since RateDifference only grows through
                // getCourse under courseRate.
                if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1 && newRow.Cells[columnRate].Value != null)
                {
                    tempValue = Convert.ToDouble(newRow.Cells[columnRate].Value);
                }

                //
                // Заполнение колонки Report22, Report22Plan
                //
                newRow.Cells[columnRate].Value = tempValue + RateDifference;

            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //
        // Расчет значений ячеек колонки Остаток «Прошло»
        //
        private void makeReportSaldo(string date, string column, DateTime taimerValue,
            int numSaldoColumn, bool Plan, OleDbConnection connection, MainForm mainForm, double currentRateFromBase, double pastRateFromBase,
            double futureRateFromBase, string nameColumnObject, string taimerValueString, DataGridViewRow newRow, string message408)
        {
            // Computes one balance cell for a tree row: the summed measurement, or count, of
            // objects held at a moment. numSaldoColumn 0 is the start bound, 1 the picker moment,
            // 2 the end bound; modes 0 and 1 select in SQL, while mode 2 reads all objects of the
            // row and decides in code. The result is rate-converted, scaled, rounded and written
            // to column, and with per-object rates the revaluation goes to Report22 or Report23 or
            // their Plan twins.
            try
            {
                double RateDifference = 0;

                // The row's group value; trimmed before use in the named-row filter.
                string tempColumn = newRow.Cells["ColumnTree"].Value.ToString();

                OleDbCommand command1;
                double temp3t = 0;
                List<double> TurnoverList = new List<double>();

                string sqlQuery = "";
                string filterFactPlan = "";

                // Plan selects FactPlan = 1, otherwise 0 or null.
                if (Plan)
                {
                    filterFactPlan = " AND Objects.FactPlan = 1";
                }
                else
                {
                    filterFactPlan = " AND (Objects.FactPlan = 0 OR Objects.FactPlan IS Null)";
                }

                string firstFilter = "";
                // The same join as the turnover query, with o1 the incoming and o2 the outgoing
                // operation.
                string tempTable5 = "(Objects LEFT JOIN Operations AS o1 ON Objects.Plus = o1.ID) LEFT JOIN Operations AS o2 ON Objects.Minus = o2.ID";
                // Aliases give both operations' probabilities, registration and execution times
                // and types separately.
                string tempTable7 = mainForm.getLinkFilter1(0, 1, 3, sqlQuery, tempTable5, "SELECT Objects.*, o1.Probability AS Prob1, o1.TimeRegistration AS Reg1, o2.TimeRegistration AS Reg2, " +
                                                                                                "o1.TimeExecution AS Ex1, o2.TimeExecution AS Ex2, o2.Probability AS Prob2, " +
                                                                                                "o1.TypeOperation AS TypeOper1, o2.TypeOperation AS TypeOper2 ", false);

                // Future mode: no date condition in SQL; the loop tests registration and execution
                // against taimerValue and futureDayTrue.
                if (numSaldoColumn == 2)
                {
                    if (tempColumn == message408)
                    {
                        firstFilter = tempTable7 + " WHERE ([" + nameColumnObject + "] = '' OR [" + nameColumnObject + "] Is Null)" + mainForm.stringFilterPlus + mainForm.criteriumMain + filterFactPlan;
                    }
                    else
                    {
                        firstFilter = tempTable7 + " WHERE [" + nameColumnObject + "] = '" + tempColumn.Trim().Replace("'", "''") + "'" + mainForm.stringFilterPlus
                            + mainForm.criteriumMain + filterFactPlan;
                    }
                }
                else if (numSaldoColumn == 1)
                {
                    if (tempColumn == message408)
                    {
                        firstFilter = tempTable7 + " WHERE ([" + nameColumnObject + "] = '' OR [" + nameColumnObject + "] Is Null)" +
                            mainForm.stringFilterPlus + mainForm.criteriumMain +
                            " AND o1.TimeExecution <= #" + date + "# AND (Objects.Minus is Null OR o2.TimeExecution > #" + date + "#)" + filterFactPlan;
                    }
                    else
                    {
                        firstFilter = tempTable7 + " WHERE [" + nameColumnObject + "] = '" + tempColumn.Trim().Replace("'", "''") + "'" +
                            mainForm.stringFilterPlus + mainForm.criteriumMain +
                            " AND o1.TimeExecution <= #" + date + "# AND (Objects.Minus is Null OR o2.TimeExecution > #" + date + "#)" + filterFactPlan;
                    }
                }
                else if (numSaldoColumn == 0)
                {
                    if (tempColumn == message408)
                    {
                        firstFilter = tempTable7 + " WHERE ([" + nameColumnObject + "] = '' OR [" + nameColumnObject + "] Is Null)" +
                            mainForm.stringFilterPlus + mainForm.criteriumMain + " AND o1.TimeExecution < #" + date + "# AND (Objects.Minus is Null OR o2.TimeExecution >= #" + date + "#)" + filterFactPlan;
                    }
                    else
                    {
                        firstFilter = tempTable7 + " WHERE [" + nameColumnObject + "] = '" + tempColumn.Trim().Replace("'", "''") + "'" +
                            mainForm.stringFilterPlus + mainForm.criteriumMain + " AND o1.TimeExecution < #" + date + "# AND (Objects.Minus is Null OR o2.TimeExecution >= #" + date + "#)" + filterFactPlan;
                    }
                }

                List<double> tempTurnoverList3 = new List<double>();
                command1 = new OleDbCommand(firstFilter, connection);

                OleDbDataReader reader1 = command1.ExecuteReader();
                if (reader1 != null)
                {
                    while (reader1.Read())
                    {
                        // Object ID passed to getCourse for its disposal lookup.
                        int tempObject1 = Convert.ToInt32(reader1["ID"]);

                        double temp1t = 0;
                        // With no measurement set the object adds nothing and no rate difference
                        // is computed.
                        if (mainForm.measuringParameter != null && mainForm.measuringParameter != "")
                        {
                            DateTime tempDatePlus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                            DateTime tempDateMinus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                            DateTime dateRegistrationPlus = new DateTime(1, 1, 1, 1, 1, 1, 1);
                            DateTime dateRegistrationMinus = new DateTime(1, 1, 1, 1, 1, 1, 1);

                            // Database nulls read as empty text and keep the year-1 value.
                            if (reader1["Ex1"].ToString() != "")
                            {
                                tempDatePlus = Convert.ToDateTime(reader1["Ex1"].ToString());
                            }
                            if (reader1["Ex2"].ToString() != "")
                            {
                                tempDateMinus = Convert.ToDateTime(reader1["Ex2"].ToString());
                            }
                            if (reader1["Reg1"].ToString() != "")
                            {
                                dateRegistrationPlus = Convert.ToDateTime(reader1["Reg1"].ToString());
                            }
                            if (reader1["Reg2"].ToString() != "")
                            {
                                dateRegistrationMinus = Convert.ToDateTime(reader1["Reg2"].ToString());
                            }

                            double temp1 = 0;
                            if (!mainForm.measuringParameter.Equals("ElementNum") && reader1[mainForm.measuringParameter] != null &&
                                reader1[mainForm.measuringParameter].ToString() != "")
                            {
                                temp1 = Convert.ToDouble(reader1[mainForm.measuringParameter].ToString());
                            }
                            string tempStringValue = temp1.ToString();
                            int probability1 = 100;
                            int probability2 = 100;

                            // Missing probabilities count as 100.
                            if (reader1["Prob1"].ToString() != "")
                            {
                                probability1 = Convert.ToInt32(reader1["Prob1"].ToString());
                            }
                            if (reader1["Prob2"].ToString() != "")
                            {
                                probability2 = Convert.ToInt32(reader1["Prob2"].ToString());
                            }

                            int tempTypeOperation1 = 0;
                            if (reader1["TypeOper1"] != null && reader1["TypeOper1"].ToString() != "")
                            {
                                tempTypeOperation1 = Convert.ToInt32(reader1["TypeOper1"]);
                            }

                            int tempTypeOperation2 = 0;
                            if (reader1["TypeOper2"] != null && reader1["TypeOper2"].ToString() != "")
                            {
                                tempTypeOperation2 = Convert.ToInt32(reader1["TypeOper2"]);
                            }

                            // ElementNum: temp1 stays 0 and temp1t is 1, so each object adds one;
                            // for a real column temp1t stays 0 and only temp1 matters.
                            if (mainForm.measuringParameter == "ElementNum")
                            {
                                temp1t = 1;
                            }

                            // Future balance in two steps: first add objects present at the end
                            // bound by their incoming side, then subtract those whose disposal
                            // falls between the picker moment and the end bound.
                            if (numSaldoColumn == 2)
                            {
                                // No disposal gives year 1 for dateRegistrationMinus, which lies
                                // before any real incoming date, so undisposed objects take this
                                // branch.
                                if (dateRegistrationMinus < tempDatePlus)
                                {
                                    // Incoming executes after the picker: included if the
                                    // disposal, if any, was registered by the picker, weighted by
                                    // the incoming probability when the switch is on.
                                    if (taimerValue < tempDatePlus)
                                    {
                                        if (tempDatePlus > taimerValue && dateRegistrationMinus <= taimerValue)
                                        {
                                            if (mainForm.probabilityParameter == 1)
                                            {
                                                if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                                {
                                                    TurnoverList.Add((temp1 * probability1) / 100);
                                                }
                                                TurnoverList.Add((temp1t * probability1) / 100);
                                            }
                                            else
                                            {
                                                if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                                {
                                                    TurnoverList.Add(temp1);
                                                }
                                                TurnoverList.Add(temp1t);
                                            }
                                        }
                                    }
                                    else if (tempDatePlus <= taimerValue && (tempDateMinus == new DateTime(1, 1, 1, 1, 1, 1, 1) || tempDateMinus > taimerValue))
                                    {
                                        // Already received and not disposed by the picker moment:
                                        // full value, no weighting.
                                        if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                        {
                                            TurnoverList.Add(temp1);
                                        }
                                        TurnoverList.Add(temp1t);
                                    }
                                }
                                else if (dateRegistrationMinus == tempDatePlus && tempDatePlus <= taimerValue)
                                {
                                    // Disposal registered exactly at the incoming execution,
                                    // received by the picker and still held: full value.
                                    if (tempDateMinus == new DateTime(1, 1, 1, 1, 1, 1, 1) || tempDateMinus > taimerValue)
                                    {
                                        if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                        {
                                            TurnoverList.Add(temp1);
                                        }
                                        TurnoverList.Add(temp1t);
                                    }
                                }
                                
                                // Subtracts an object whose disposal executes after the picker and
                                // no later than the end bound, when its receipt was registered
                                // before that disposal and by the picker.
                                if (dateRegistrationPlus != new DateTime(1, 1, 1, 1, 1, 1, 1) && dateRegistrationPlus < tempDateMinus
                                    && taimerValue < tempDateMinus && tempDateMinus <= futureDayTrue && dateRegistrationPlus <= taimerValue)
                                {
                                    // With the switch on, −value plus value × (100 − p2) / 100
                                    // nets to −value × p2 / 100: 100 at a disposal probability of
                                    // 30 gives −100 + 70 = −30.
                                    if (mainForm.probabilityParameter == 1)
                                    {
                                        if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                        {
                                            TurnoverList.Add((temp1 * -1));
                                            TurnoverList.Add((temp1 * (100 - probability2)) / 100);
                                        }
                                        TurnoverList.Add((temp1t * -1));
                                        TurnoverList.Add((temp1t * (100 - probability2)) / 100);
                                    }
                                    else
                                    {
                                        if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                        {
                                            TurnoverList.Add(temp1 * -1);
                                        }
                                        TurnoverList.Add(temp1t * -1);
                                    }
                                }
                            }
                            else
                            {
                                // Modes 0 and 1 were fully selected in SQL, so every object
                                // counts.
                                if (mainForm.measuringParameter != "ElementNum" && tempStringValue != "")
                                {
                                    TurnoverList.Add(temp1);
                                }
                                TurnoverList.Add(temp1t);
                            }

                            // Revaluation for the start and end balances only; getCourse applies
                            // its own date tests and returns 0 for objects outside them.
                            if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                            {
                                if (numSaldoColumn == 0 || numSaldoColumn == 2)
                                {
                                    RateDifference += getCourse(connection, mainForm, tempObject1, temp1, numSaldoColumn, true, tempDatePlus,
                                        tempDateMinus, dateRegistrationMinus);
                                }
                            }
                        }
                    }
                }
                reader1.Close();

                // Sum of measurements or counts, before conversion.
                double temp1f = TurnoverList.Sum();
                //
                // Здесь необходимо учитывать курс валюты
                //

                if (mainForm.rateFromBase == 1 && mainForm.measuringParameter != "ElementNum")
                {
                    // ElementNum counts are never rate-converted. With per-object rates the
                    // balance takes the rate of its own moment (start, picker or end); otherwise
                    // the picker rate applies to all three.
                    if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                    {
                        if (numSaldoColumn == 0)
                        {
                            temp1f = temp1f * pastRateFromBase;
                        }
                        else if (numSaldoColumn == 1)
                        {
                            temp1f = temp1f * currentRateFromBase;
                        }
                        else if (numSaldoColumn == 2)
                        {
                            temp1f = temp1f * futureRateFromBase;
                        }
                    }
                    else
                    {
                        temp1f = temp1f * currentRateFromBase;
                    }
                }

                // The same optional coefficient as the turnover cells.
                if (mainForm.YesNoCoefficient == 1)
                {
                    temp1f = temp1f * mainForm.Coefficient;
                }

                // Rounded to cents before writing.
                temp3t = Math.Round(temp1f, 2);

                newRow.Cells[column].Value = temp3t;

                // The rate difference goes straight into Report22 or Report23, whichever this call
                // is filling. In joint plan-fact mode the fact pass fills the fact copy and the
                // plan pass the plan copy. makeReportTurnoverPlus later adds its own difference on
                // top, so the balance pass must run first.
                if (mainForm.rateFromBase == 1 && mainForm.courseAction == 1)
                {
                    if (numSaldoColumn == 0)
                    {
                        // Outside joint mode the fact menu item, not the Plan argument, picks the
                        // target column.
                        if (mainForm.jointPlanFactParameter == 0)
                        {
                            if (mainForm.factToolStripMenuItem.Checked)
                            {
                                newRow.Cells["Report22"].Value = RateDifference;
                            }
                            else
                            {
                                newRow.Cells["Report22Plan"].Value = RateDifference;
                            }
                        }
                        else if (mainForm.jointPlanFactParameter == 1)
                        {
                            if (!Plan)
                            {
                                newRow.Cells["Report22"].Value = RateDifference;
                            }
                            else
                            {
                                newRow.Cells["Report22Plan"].Value = RateDifference;
                            }
                        }
                    }
                    else if (numSaldoColumn == 2)
                    {
                        if (mainForm.jointPlanFactParameter == 0)
                        {
                            if (mainForm.factToolStripMenuItem.Checked)
                            {
                                newRow.Cells["Report23"].Value = RateDifference;
                            }
                            else
                            {
                                newRow.Cells["Report23Plan"].Value = RateDifference;
                            }
                        }
                        else if (mainForm.jointPlanFactParameter == 1)
                        {
                            if (!Plan)
                            {
                                newRow.Cells["Report23"].Value = RateDifference;
                            }
                            else
                            {
                                newRow.Cells["Report23Plan"].Value = RateDifference;
                            }
                        }
                    }
                }

            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }

        /// <summary>
        /// Returns the change in an object's value between two rates, curSum × (rate at dateMax −
        /// rate at dateMin), rounded to cents, and leaves the two converted values in curSumPlus
        /// and curSumMinus. saldo true is the balance form used by makeReportSaldo, false the
        /// turnover form used by makeReportTurnoverPlus; numSaldoColumn 0 is the past side and 2
        /// the future side. For example, curSum 100 at rates 1.5 and 1.6 gives 150, 160 and a
        /// result of 10.
        /// </summary>
        private double getCourse(OleDbConnection connection, MainForm mainForm, int objectID, double curSum, int numSaldoColumn,
            bool saldo, DateTime datePlus, DateTime dateMinus, DateTime dateMinusReg)
        {
            double result = 0;

            try
            {
                double rate = 0;
                // The object's Minus column; a 0 from this lookup is taken as not disposed.
                int isDisposed = getFromBase.getInt(connection, "Objects", " WHERE ID = " + objectID + "", "Minus", null);
                DateTime dateMax;
                DateTime dateMin;

                // Left at DateTime's default when no branch below applies, as for numSaldoColumn
                // 1.
                dateMax = new DateTime();
                dateMin = new DateTime();

                if (saldo == true)
                {
                    // Start balance: only objects received before the start bound are revalued,
                    // from the start bound onward; later ones return 0 without touching curSumPlus
                    // or curSumMinus.
                    if (numSaldoColumn == 0)
                    {
                        if (datePlus < pastDayTrue)
                        {
                            dateMin = pastDayTrue;
                        }
                        else
                        {
                            return 0;
                        }
                    }
                    else if (numSaldoColumn == 2)
                    {
                        // End balance: received by the picker and still held past it (never
                        // disposed, disposed after the end bound, or disposal registered after the
                        // picker); revalued from the picker onward.
                        if (datePlus <= mainForm.dateTimePicker.Value)
                        {
                            if (isDisposed == 0 || dateMinus > futureDayTrue || dateMinusReg > mainForm.dateTimePicker.Value)
                            {
                                dateMin = mainForm.dateTimePicker.Value;
                            }
                            else
                            {
                                return 0;
                            }
                        }
                        else
                        {
                            return 0;
                        }
                    }
                }
                else
                {
                    // Past turnover starts at the later of receipt and the start bound; future
                    // turnover at the later of receipt and the picker.
                    if (numSaldoColumn == 0)
                    {
                        if (datePlus >= pastDayTrue)
                        {
                            dateMin = datePlus;
                        }
                        else
                        {
                            dateMin = pastDayTrue;
                        }
                    }
                    else if (numSaldoColumn == 2)
                    {
                        if (datePlus >= mainForm.dateTimePicker.Value)
                        {
                            dateMin = datePlus;
                        }
                        else
                        {
                            dateMin = mainForm.dateTimePicker.Value;
                        }
                    }
                }

                // The start-date rate gives curSumPlus, read by makeReportTurnoverPlus right after
                // this call.
                rate = mainForm.getRate(dateMin);
                curSumPlus = curSum * rate;

                double rate2 = 0;

                if (saldo == true)
                {
                    // Balances of undisposed objects end at the picker on the past side or at the
                    // end bound on the future side.
                    if (isDisposed == 0)
                    {
                        if (numSaldoColumn == 0)
                        {
                            dateMax = mainForm.dateTimePicker.Value;
                        }
                        else if (numSaldoColumn == 2)
                        {
                            dateMax = futureDayTrue;
                        }
                    }
                    else
                    {
                        // A start balance ends at the disposal date when the disposal was
                        // executed and registered before the picker date, as below.
                        if (numSaldoColumn == 0)
                        {
                            // The start balance of a disposed object ends at its disposal when
                            // that was executed before the picker and registered by it, otherwise
                            // at the picker.
                            dateMax = dateMinus < mainForm.dateTimePicker.Value && dateMinusReg <= mainForm.dateTimePicker.Value ? dateMinus : mainForm.dateTimePicker.Value;
                        }
                        // Future balance of a disposed object: repeats the entry test above, so
                        // any object that got this far ends at the end bound.
                        if (numSaldoColumn == 2 && datePlus <= mainForm.dateTimePicker.Value && (isDisposed == 0 || dateMinus > futureDayTrue
                            || dateMinusReg > mainForm.dateTimePicker.Value))
                        {
                            dateMax = futureDayTrue;
                        }
                    }
                }
                else
                {
                    if (isDisposed == 0)
                    {
                        if (numSaldoColumn == 0)
                        {
                            dateMax = mainForm.dateTimePicker.Value;
                        }
                        else if (numSaldoColumn == 2)
                        {
                            dateMax = futureDayTrue;
                        }
                    }
                    else
                    {
                        if (numSaldoColumn == 0)
                        {
                            // Past turnover of a disposed object ends at its disposal when that
                            // was executed before the picker and registered by it, otherwise at
                            // the picker.
                            if (dateMinus < mainForm.dateTimePicker.Value && dateMinusReg <= mainForm.dateTimePicker.Value)
                            {
                                dateMax = dateMinus;
                            }
                            else
                            {
                                dateMax = mainForm.dateTimePicker.Value;
                            }
                        }
                        else if (numSaldoColumn == 2)
                        {
                            // Future turnover of a disposed object ends at the end bound when it
                            // was received by the picker and the disposal lies beyond the end
                            // bound or was registered after the picker; otherwise at the disposal
                            // date.
                            if (datePlus <= mainForm.dateTimePicker.Value && (dateMinus > futureDayTrue || dateMinusReg > mainForm.dateTimePicker.Value))
                            {
                                dateMax = futureDayTrue;
                            }
                            else
                            {
                                dateMax = dateMinus;
                            }
                        }
                    }
                }

                // The end-date rate gives curSumMinus.
                rate2 = mainForm.getRate(dateMax);

                curSumMinus = curSum * rate2;

                // Positive when the rate rose between the two dates.
                result = curSumMinus - curSumPlus;
                result = Math.Round(result, 2);
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // 0 after an error, since result is assigned only at the end of the try block.
            return result;
        }

        /// <summary>
        /// Hides every column of dataGridViewTree from collection index 2 on, then lets
        /// visibleReport, visibleReportPlan or both show the ones their switches enable: fact view
        /// outside joint mode calls the fact method, plan view the plan method, and joint mode
        /// both.
        /// </summary>
        public void visibleFieldsReport(MainForm mainForm)
        {
            try
            {
                for (int i = 0; i < mainForm.dataGridViewTree.Columns.Count; i++)
                {
                    // Indices 0 and 1 in the column collection keep their visibility; this is
                    // collection order, not display order.
                    if (i > 1)
                    {
                        mainForm.dataGridViewTree.Columns[i].Visible = false;
                    }
                }

                // Outside joint mode the fact menu item picks which set of columns can reappear.
                if (mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                {
                    visibleReport(mainForm);
                }
                else if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                {
                    visibleReportPlan(mainForm);
                }
                else
                {
                    // Joint mode shows fact and plan columns side by side, each set under its own
                    // switches.
                    visibleReport(mainForm);
                    visibleReportPlan(mainForm);
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// The same hide-then-show pass for dataGridViewTree2, choosing visibleReport2,
        /// visibleReport2Plan or both by the same view rules.
        /// </summary>
        public void visibleFieldsReport2(MainForm mainForm)
        {
            try
            {
                for (int i = 0; i < mainForm.dataGridViewTree2.Columns.Count; i++)
                {
                    // Collection indices 0 and 1 keep their visibility.
                    if (i > 1)
                    {
                        mainForm.dataGridViewTree2.Columns[i].Visible = false;
                    }
                }

                if (mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                {
                    visibleReport2(mainForm);
                }
                else if (!mainForm.factToolStripMenuItem.Checked && mainForm.jointPlanFactParameter == 0)
                {
                    visibleReport2Plan(mainForm);
                }
                else
                {
                    visibleReport2(mainForm);
                    visibleReport2Plan(mainForm);
                }
            }
            catch (Exception eError)
            {
                mainForm.Cursor = Cursors.Default;
                MessageBox.Show(eError.Message, getCulture.getMessage(1),
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
