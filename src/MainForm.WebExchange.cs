/*
 * Keeps a local Access delivery database in step with a remote exchange server, posting form data
 * to the configured server URL plus "operation" and reading each reply's JSON from the first h1
 * element of the returned HTML. checkAMail opens its own connection and runs four steps in order:
 * makeWWWEntry posts pending outgoing SendWWW rows with their fields and icons, getAMail pulls
 * incoming exchanges into GetWWW and GetWWWObjects and classifies them, getOrderWWW applies server
 * statuses to sent rows, and sendOrderWWW answers decided incoming rows and clears them.
 * timerWWW_Tick runs checkAMail on a background thread behind an interlocked flag, while
 * sendWWWWin runs only the incoming and answering steps on the UI thread and then opens a dialog.
 * Most failures are swallowed and transactions rolled back, so unfinished rows remain in their old
 * state for the next run. Tray minimising and splitter-width persistence sit at the end.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Net;
using System.IO;
using System.ComponentModel;
using System.Threading;
using System.Collections.Specialized;
using System.Xml.Serialization;
using Ionic.Zip;
using HtmlAgilityPack;
using System.IO.Compression;
using System.Web;
using System.Globalization;
using PrivoRio.Properties;
using System.Web.Script.Serialization;

#endregion

namespace PrivoRio
{
	// ================================================== CLASS DECLARATION [ MainForm ]
	//
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	/// 
	public partial class MainForm : Form
	{
		// Base URL of the exchange server, ending in "/" (set by the user in WWWForm)
		private string myServer
		{
			// Read from settings on every access, so a server changed in settings is used by the
			// next request without a restart.
			get { return Settings.Default.Server; }
		}
		// The "id" field sent with every call to the exchange server
		private const string codeServer = "PrivoRio";
		#region Method
/// <summary>
/// Loops over SendWWW rows with Status 0. For each row it posts a header object and a list of field
/// objects as JSON with type "send", reads the server's ID for the exchange from the reply, then
/// posts one icon set per named object with type "send_img". Only a reply without "failed" marks
/// the row as sent, so any other row stays at Status 0 and is retried on the next run.
/// </summary>
public void makeWWWEntry(OleDbConnection connectionDelivery)
{
	try
	{
		//2
		OleDbCommand comSendWWW = new OleDbCommand("SELECT * FROM SendWWW WHERE Status = 0", connectionDelivery);
		// The outer reader stays open for the whole loop, so the inner reader and the update
		// commands below run on the same connection while it is open.
		OleDbDataReader getSendWWW = comSendWWW.ExecuteReader();
		while (getSendWWW.Read())
		{
			Dictionary<string, string> loginLoginExchanges = new Dictionary<string, string>();
			loginLoginExchanges.Add("LoginSender", Settings.Default.Login);
			loginLoginExchanges.Add("DateRegistration", getSendWWW["dateRegistration"].ToString());
			loginLoginExchanges.Add("DateExecution", getSendWWW["dateExecution"].ToString());
			loginLoginExchanges.Add("SubLoginSender", getSendWWW["mySubLogin"].ToString());
			loginLoginExchanges.Add("LoginReceiver", getSendWWW["alienLogin"].ToString());
			loginLoginExchanges.Add("SubLoginReceiver", getSendWWW["alienSubLogin"].ToString());
			loginLoginExchanges.Add("PlanFact", getSendWWW["PlanFact"].ToString());
			loginLoginExchanges.Add("Probability", getSendWWW["Probability"].ToString());
			// Status is always sent as "1", whatever the local row holds.
			loginLoginExchanges.Add("Status", "1");
			loginLoginExchanges.Add("CountThings", getSendWWW["CountThings"].ToString());
			loginLoginExchanges.Add("Comment", getSendWWW["Comment"].ToString());
			
			// Produces one JSON object with eleven string-valued keys, sent as param1.
			JavaScriptSerializer serializerLoginExchanges = new JavaScriptSerializer();
			string jsonLoginExchanges = serializerLoginExchanges.Serialize(loginLoginExchanges);
			
			List<Dictionary<string, string>> entitiesObjects = new List<Dictionary<string, string>>();
			List<string> objectNames = new List<string>();
			// IDs of exactly the SendWWWObjects rows read here; after success only these rows are
			// deleted, not any added in the meantime.
			List<int> listGetWWW = new List<int>();
			//3 - select
			OleDbCommand comSendWWWObjects = new OleDbCommand("SELECT * FROM SendWWWObjects WHERE IDSend = " + Convert.ToInt32(getSendWWW["ID"]), connectionDelivery);
			OleDbDataReader getSendWWWObjects = comSendWWWObjects.ExecuteReader();
			while (getSendWWWObjects.Read())
			{
				Dictionary<string, string> loginObjects = new Dictionary<string, string>();
				loginObjects.Add("NumberObject", getSendWWWObjects["NumberObject"].ToString());
				loginObjects.Add("NameField", getSendWWWObjects["Field"].ToString());
				loginObjects.Add("ValueField", getSendWWWObjects["ValueField"].ToString());
				loginObjects.Add("Format", getSendWWWObjects["Format"].ToString());

				entitiesObjects.Add(loginObjects);
				listGetWWW.Add(Convert.ToInt32(getSendWWWObjects["ID"]));
				
				// Rows whose Field is either of the two name labels give the object names used to
				// find icon files; duplicates are skipped so each object's icons are uploaded
				// once.
				if (getSendWWWObjects["Field"].ToString() == "Название" || getSendWWWObjects["Field"].ToString() == "NameObject")
				{
					if (!objectNames.Contains(getSendWWWObjects["ValueField"].ToString()))
					{
						objectNames.Add(getSendWWWObjects["ValueField"].ToString());
					}
				}
			}
			getSendWWWObjects.Close();
			
			JavaScriptSerializer serializerObjects = new JavaScriptSerializer();
			string jsonObjects = serializerObjects.Serialize(entitiesObjects);
			
			//4.1.1. - associated file
			NameValueCollection formData = new NameValueCollection();
			
			//4.1.1.+. - associated file
			List<List<UploadFile>> pdf = new List<List<UploadFile>>();
			
			byte[] result = null;
			
			//4.1.2.+. - associated file
			try
			{
				// An object qualifies only if all four icons _0, _1, _2 and _9 exist in TempIcon
				// and each is under 200 KB. The length is divided as a long before becoming a
				// double, so 204,799 bytes gives 199 and passes while 204,800 gives 200 and fails.
				for (int i = 0; i < objectNames.Count; i++)
				{
					pdf.Add(new List<UploadFile>());
					bool file1 = File.Exists("TempIcon/" + objectNames[i] + "_0.png");
					bool file2 = File.Exists("TempIcon/" + objectNames[i] + "_1.png");
					bool file3 = File.Exists("TempIcon/" + objectNames[i] + "_2.png");
					bool file12 = File.Exists("TempIcon/" + objectNames[i] + "_9.png");
					bool file4 = false;
					if (file1)
					{
						if (file2)
						{
							if (file3)
							{
								if (file12)
								{
									double file1Length = new FileInfo("TempIcon/" + objectNames[i] + "_0.png").Length / 1024;
									double file2Length = new FileInfo("TempIcon/" + objectNames[i] + "_1.png").Length / 1024;
									double file3Length = new FileInfo("TempIcon/" + objectNames[i] + "_2.png").Length / 1024;
									double file4Length = new FileInfo("TempIcon/" + objectNames[i] + "_9.png").Length / 1024;
									if (file1Length < 200 && file2Length < 200 && file3Length < 200 && file4Length < 200)
									{
										file4 = true;
									}
								}
							}
						}
					}
					if (file4)
					{
						try
						{
							// Each icon is copied over any older copy in CopyIcon, and the upload
							// streams are opened on the copies, under form field names file1,
							// file2, file3 and file9.
							FileInfo fileInf = new FileInfo("TempIcon/" + objectNames[i] + "_0.png");
							fileInf.CopyTo("CopyIcon/" + objectNames[i] + "_0.png", true);
							FileInfo fileInf1 = new FileInfo("TempIcon/" + objectNames[i] + "_1.png");
							fileInf1.CopyTo("CopyIcon/" + objectNames[i] + "_1.png", true);
							FileInfo fileInf2 = new FileInfo("TempIcon/" + objectNames[i] + "_2.png");
							fileInf2.CopyTo("CopyIcon/" + objectNames[i] + "_2.png", true);
							FileInfo fileInf3 = new FileInfo("TempIcon/" + objectNames[i] + "_9.png");
							fileInf3.CopyTo("CopyIcon/" + objectNames[i] + "_9.png", true);
							// If a copy or open fails part way, the catch below leaves this
							// object's list holding only the files added before the failure.
							pdf[i].Add(new UploadFile
							{
								Name = "file1",
								Filename = objectNames[i] + "_0.png",
								ContentType = "text/plain",
								Stream = File.Open("CopyIcon/" + objectNames[i] + "_0.png", FileMode.Open)
							});
							pdf[i].Add(new UploadFile
							{
								Name = "file2",
								Filename = objectNames[i] + "_1.png",
								ContentType = "text/plain",
								Stream = File.Open("CopyIcon/" + objectNames[i] + "_1.png", FileMode.Open)
							});
							pdf[i].Add(new UploadFile
							{
								Name = "file3",
								Filename = objectNames[i] + "_2.png",
								ContentType = "text/plain",
								Stream = File.Open("CopyIcon/" + objectNames[i] + "_2.png", FileMode.Open)
							});
							pdf[i].Add(new UploadFile
							{
								Name = "file9",
								Filename = objectNames[i] + "_9.png",
								ContentType = "text/plain",
								Stream = File.Open("CopyIcon/" + objectNames[i] + "_9.png", FileMode.Open)
							});								
						}
						catch (Exception)
						{
							
						}
					}
				}
			}
			catch (Exception)
			{
				
			}			
			
			//4.3. - associated file
			using (var client = new WebClient())
			{
				// The first request carries no files; the same formData is reused for the image
				// requests below with its keys overwritten.
				formData["id"] = codeServer;
				formData["param1"] = jsonLoginExchanges;
				formData["param2"] = jsonObjects;
				formData["type_operation"] = "send";
				bool flag = true;
				try
				{
					result = UploadFile.UploadFiles(myServer + "operation", new List<UploadFile>(), formData);
				}
				catch (Exception)
				{
					flag = false;
					// anotherThread marks a background run, so the cursor is touched only on the
					// UI thread. The return then leaves this row and every later row at Status 0.
					if (!anotherThread)
					{
						Cursor = Cursors.Default;
					}
				}
				if (!flag)
				{
					return;
				}
				// The reply is decoded with the system default code page. If it has no h1,
				// SelectSingleNode returns null, reading InnerText throws, and the outer catch
				// ends the whole method.
				string responeBody = System.Text.Encoding.Default.GetString(result);
				HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
				document.OptionFixNestedTags = true;
				document.LoadHtml(responeBody);
				var infos = HttpUtility.HtmlDecode(document.DocumentNode.SelectSingleNode("//h1").InnerText);
				// The server's exchange ID goes out as param1 so the images attach to the exchange
				// just created; one request is made per object, including objects whose list is
				// empty.
				formData["id"] = codeServer;
				formData["param1"] = infos;
				formData["param2"] = "";
				formData["type_operation"] = "send_img";
				// Failed image uploads are ignored; the exchange is still marked sent below.
				try
				{
					foreach(var f in pdf)
					{
						result = UploadFile.UploadFiles(myServer + "operation", f, formData);
					}
				}
				catch (Exception)
				{
				}					
				
				// Success is judged only by the word "failed" not appearing anywhere in the reply
				// body.
				if (responeBody.IndexOf("failed") == -1)
				{
					OleDbTransaction trans = connectionDelivery.BeginTransaction();
					try
					{
						// Status 1, the IDServer value and the deletion of the sent object rows
						// are committed together; if any step throws, the rollback leaves the row
						// at Status 0 so it is sent again on the next run.
						string sqlSendWWW = "UPDATE SendWWW SET Status = 1 WHERE ID = " + Convert.ToInt32(getSendWWW["ID"]);
						OleDbCommand commandSendWWW = new OleDbCommand(sqlSendWWW, connectionDelivery);
						commandSendWWW.Transaction = trans;
						commandSendWWW.ExecuteNonQuery();
						
						List<object> idServerParameters = new List<object>();
						// sqlValue inlines the ID if it parses as a number or boolean, otherwise
						// adds it to idServerParameters and returns "?", which is bound just
						// below.
						string sqlSendWWWIDServer = "UPDATE SendWWW SET IDServer = " + sqlValue(infos, idServerParameters) + " WHERE ID = " + Convert.ToInt32(getSendWWW["ID"]);
						OleDbCommand commandSendWWWIDServer = new OleDbCommand(sqlSendWWWIDServer, connectionDelivery);
						commandSendWWWIDServer.Transaction = trans;
						foreach (object idServerParameter in idServerParameters)
						{
							commandSendWWWIDServer.Parameters.AddWithValue("?", idServerParameter);
						}
						commandSendWWWIDServer.ExecuteNonQuery();
						
						for (int k = 0; k < listGetWWW.Count; k++)
						{
							string sqlDeleteAllSM = "DELETE * FROM SendWWWObjects WHERE ID = " + listGetWWW[k];
							OleDbCommand commandDeleteAllSM = new OleDbCommand(sqlDeleteAllSM, connectionDelivery);
							commandDeleteAllSM.Transaction = trans;
							commandDeleteAllSM.ExecuteNonQuery();
						}
						
						trans.Commit();
					}
					catch (Exception)
					{
						try
						{
							trans.Rollback();
						}
						catch (Exception)
						{
						}
					}
				}
			}
		}	
		// Reached only when the loop finishes.
		getSendWWW.Close();
	}
	catch (Exception)
	{
	}
}			
/// <summary>
/// Posts a "check" request with the user's login; the h1 JSON must be an object with "exchanges"
/// and "entities" arrays of string dictionaries. Each exchange is inserted into GetWWW at Status -1
/// and then reclassified, and each entity is inserted into GetWWWObjects. All inserts share one
/// transaction, so an error on any row rolls back the whole batch, and the same data arrives again
/// on a later check.
/// </summary>
public void getAMail(OleDbConnection connectionDelivery)
{
	try
	{
		bool flag = false;
		string loginHeader = Settings.Default.Login;
		List<Dictionary<string, string>> jsonExchanges = new List<Dictionary<string, string>>();
		List<Dictionary<string, string>> jsonEntities = new List<Dictionary<string, string>>();
		//2.1 - load GetWWW
		
		using (var clientU = new WebClient())
		{
			NameValueCollection pars = new NameValueCollection();
			pars["id"] = codeServer;
			pars["param1"] = loginHeader;
			pars["type_operation"] = "check";
			byte[] results = null;
			bool flag1 = true;
			try
			{
				results = clientU.UploadValues(myServer + "operation", pars);
			}
			catch (Exception)
			{
				flag1 = false;
			}
			if (!flag1)
			{
				return;
			}
			// This reply goes through Win1251ToUTF8 before parsing; the other requests in this
			// document decode with the default code page only.
			string responseBodyU = Win1251ToUTF8(System.Text.Encoding.Default.GetString(results));
			HtmlAgilityPack.HtmlDocument documentU = new HtmlAgilityPack.HtmlDocument();
			documentU.OptionFixNestedTags = true;
			documentU.LoadHtml(responseBodyU);
			var infosU = HttpUtility.HtmlDecode(documentU.DocumentNode.SelectSingleNode("//h1").InnerText);
			
			JavaScriptSerializer serializerU = new JavaScriptSerializer();
			// A reply missing either key makes the indexer throw, and the outer catch ends the
			// method with nothing written.
			var inf = serializerU.Deserialize<Dictionary<string, List<Dictionary<string, string>>>>(infosU);
			jsonExchanges = inf["exchanges"];
			jsonEntities = inf["entities"];
			
			
			// Only a null exchanges list stops here; an empty list still goes on to the entities
			// loop.
			if (jsonExchanges != null)
			{
				flag = true;
			}
		}
		if (!flag)
		{
			return;
		}
		
		//2.2 - comparison
		OleDbTransaction trInsert = connectionDelivery.BeginTransaction();
		try
		{
			foreach (Dictionary<string, string> di in jsonExchanges)
			{
				string fNames = "";
				string fValues = "";
				List<object> fParameters = new List<object>();
				string loginSender = "";
				string subLoginReceiver = "";
				string statusAnswer = "";
				// Server keys are renamed to local columns: id to IDServer, LoginSender to
				// FromLogin, SubLoginSender to FromSubLogin, SubLoginReceiver to mySubLogin.
				foreach (KeyValuePair<string, string> p in di)
				{
					string fName = p.Key;
					string fValue = p.Value;
					if (fName == "id")
					{
						fName = "IDServer";
					}
					if (fName == "LoginSender")
					{
						fName = "FromLogin";
					}
					if (fName == "SubLoginSender")
					{
						fName = "FromSubLogin";
					}
					if (fName == "SubLoginReceiver")
					{
						fName = "mySubLogin";
					}
					//для работы с таблицей GetWWW
					if (fName != "LoginReceiver" && fName != "IDSender" && fName != "IDReceiver" && fName != "Status" && fName != "id")
					{
						fNames += sqlName(fName) + ", ";
						if (fName == "DateRegistration" || fName == "DateExecution")
						{
							// Dates are parsed with the current culture and rewritten as Access
							// date literals between # signs, in month-day-year order with a
							// 24-hour time.
							var dt = Convert.ToDateTime(fValue);
							string dts = dt.ToString("MM-dd-yyyy HH':'mm':'ss");
							fValues += "#" + dts + "#, ";
						}
						else if (fName == "FromLogin" || fName == "FromSubLogin" || fName == "mySubLogin" || fName == "Comment")
						{
							// These four text columns are always bound as parameters, so a login
							// such as "123" stays text instead of being inlined as a number by
							// sqlValue.
							fValues += "?, ";
							fParameters.Add(fValue ?? "");
						}
						else
						{
							fValues += sqlValue(fValue, fParameters) + ", ";
						}
						if (fName == "FromLogin")
						{
							loginSender = fValue;
						}
						if (fName == "mySubLogin")
						{
							subLoginReceiver = fValue;
						}
					}
				}
				// Set once any exchange is inserted; sendWWWWin resets it to false right after its
				// call to getAMail.
				runningWin = true;
				fParameters.Add(Settings.Default.Server);
				// fNames and fValues end with ", ", so the fixed Status and Server columns append
				// directly; the Server value was added last to match the final "?".
				string sqlInsert = "INSERT INTO GetWWW(" + fNames + " [Status], [Server]) values(" + fValues + " -1, ?)";
				
				System.Data.OleDb.OleDbCommand commandInsert = new System.Data.OleDb.OleDbCommand(sqlInsert, connectionDelivery);
				commandInsert.Transaction = trInsert;
				foreach (object fParameter in fParameters)
				{
					commandInsert.Parameters.AddWithValue("?", fParameter);
				}
				commandInsert.ExecuteNonQuery();
				// Получаем ID последней записи в базе GetWWW
				
				int lastID = 0;
				// The identity is read through commandInsert on the same connection and
				// transaction, with its text replaced and its parameters cleared, which gives the
				// ID of the GetWWW row just inserted.
				string insertSql = "Select @@Identity";
				
				using (OleDbCommand command = new OleDbCommand(sqlInsert, connectionDelivery))
				{
					command.Transaction = trInsert;
					commandInsert.CommandText = insertSql;
					commandInsert.Parameters.Clear();
					lastID = Convert.ToInt32(commandInsert.ExecuteScalar());
				}
				List<string> listBan = new List<string>();
				List<string> listFriend = new List<string>();
				
				// In LoginBanOrFriend, Status 1 rows form the ban list and Status 0 rows the
				// friend list.
				listBan = getFromBase.getListString(connectionDelivery, "LoginBanOrFriend", " WHERE Status = 1", "Login", trInsert);
				listFriend = getFromBase.getListString(connectionDelivery, "LoginBanOrFriend", " WHERE Status = 0", "Login", trInsert);
				bool onlyFriends = Settings.Default.OnlyFriend;
				// Status stays -1 unless a rule applies: a banned sender gives 1, a friend gives
				// 0, and with OnlyFriend set any sender not banned gives 0. With OnlyFriend off, a
				// sender in neither list stays -1. sendOrderWWW later answers Status 1 rows with
				// code 4, Status 0 with code 3 and Status 3 with code 7.
				int newStatus = -1;
				if (!onlyFriends)
				{
					if (listBan.Contains(loginSender))
					{
						newStatus = 1;
					}
					else if (listFriend.Contains(loginSender))
					{
						newStatus = 0;
					}
				}
				else if (onlyFriends)
				{
					if (listBan.Contains(loginSender))
					{
						newStatus = 1;
					}
					else
					{
						newStatus = 0;
					}
				}
				// A receiving sub-login not in usersWWW overrides the list decision with 3.
				if (!(usersWWW.Contains(subLoginReceiver)))
				{
					newStatus = 3;
				}
				if (newStatus != -1)
				{
					OleDbCommand sqlCommand = new OleDbCommand("UPDATE GetWWW SET [Status] = " + newStatus + " WHERE ID = " + lastID, connectionDelivery);
					sqlCommand.Transaction = trInsert;
					sqlCommand.ExecuteNonQuery();
				}
			}
			
			// For entities, IDExchange is stored as IDGet and NumberObject keeps its name, both
			// through sqlValue; id is dropped; every other field is bound as a text parameter.
			foreach (Dictionary<string, string> di in jsonEntities)
			{
				string fNames2 = "";
				string fValues2 = "";
				List<object> fParameters2 = new List<object>();
				foreach (KeyValuePair<string, string> p in di)
				{
					string fName = p.Key;
					string fValue = p.Value;
					if (fName != "IDExchange" && fName != "NumberObject" && fName != "id")
					{
						// записываем всё, кроме ID GetWWW
						fNames2 += sqlName(fName) + ", ";
						fValues2 += "?, ";
						fParameters2.Add(fValue ?? "");
					}
					else
					{
						if (fName == "IDExchange")
						{
							fNames2 += "IDGet, ";
							fValues2 += sqlValue(fValue, fParameters2) + ", ";
						}
						else
						{
							if (fName == "NumberObject")
							{
								fNames2 += fName + ", ";
								fValues2 += sqlValue(fValue, fParameters2) + ", ";
							}
						}
					}
				}
				// Trims the trailing ", " so the Server column can be appended with its own comma.
				fNames2 = fNames2.Trim(new char[] {' ', ','});
				fValues2 = fValues2.Trim(new char[] {' ', ','});
				fParameters2.Add(Settings.Default.Server);
				string sqlInsert2 = "INSERT INTO GetWWWObjects(" + fNames2 + ", Server) values(" + fValues2 + ", ?)";
				System.Data.OleDb.OleDbCommand commandInsert2 = new System.Data.OleDb.OleDbCommand(sqlInsert2, connectionDelivery);
				commandInsert2.Transaction = trInsert;
				foreach (object fParameter2 in fParameters2)
				{
					commandInsert2.Parameters.AddWithValue("?", fParameter2);
				}
				commandInsert2.ExecuteNonQuery();
			}
			trInsert.Commit();
		}
		catch (Exception)
		{
			try
			{
				trInsert.Rollback();
			}
			catch (Exception)
			{
				
			}
		}
	}
	catch (Exception)
	{
		
	}
}
/// <summary>
/// Returns at once if the main connection is closed; otherwise it opens a separate connection to
/// Delivery.accdb and runs the four steps. The first three steps swallow their own errors, so later
/// steps still run. Sending first lets getOrderWWW match IDServer values stored in the same run,
/// and classifying incoming rows before sendOrderWWW lets them be answered in that run too.
/// </summary>
public void checkAMail()
{
	try
	{
		if (connection.State == ConnectionState.Closed)
		{
			return;
		}
		OleDbConnection connectionDelivery = new OleDbConnection();
		connectionDelivery.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD");
		connectionDelivery.Open();
		//1 - write SendWWW - out
		makeWWWEntry(connectionDelivery);
		//2 - comparison
		getAMail(connectionDelivery);
		//3 - read GetWWW - know or not
		getOrderWWW(connectionDelivery);
		//4 - answer GetWWW
		sendOrderWWW(connectionDelivery);
		connectionDelivery.Close();
	}
	catch (Exception)
	{
		
	}
}
//3.1. Establish display messages and set property 'Show order'
private void getOrderWWW(OleDbConnection connectionDelivery)
{
	try
	{
		List<int> listSend = new List<int>();
		List<int> listAccept = new List<int>();
		List<int> listReject = new List<int>();
		List<int> listNotCreate = new List<int>();
		List<int> listErrorCreate = new List<int>();
		//4 - load states from server
		using (var clientK = new WebClient())
		{
			NameValueCollection pars = new NameValueCollection();
			pars["id"] = codeServer;
			pars["param1"] = Settings.Default.Login;
			pars["type_operation"] = "know";
			byte[] results = clientK.UploadValues(myServer + "operation", pars);
			string responseBodyK = System.Text.Encoding.Default.GetString(results);
			HtmlAgilityPack.HtmlDocument documentK = new HtmlAgilityPack.HtmlDocument();
			documentK.OptionFixNestedTags = true;
			documentK.LoadHtml(responseBodyK);
			var infos = HttpUtility.HtmlDecode(documentK.DocumentNode.SelectSingleNode("//h1").InnerText);
			JavaScriptSerializer serializer = new JavaScriptSerializer();
			// A reply of [[5],[],[7,8],[],[]] gives listSend {5} and listAccept {7,8}; note that
			// index 1 is the reject list and index 2 the accept list.
			var inf = serializer.Deserialize<List<List<int>>>(infos);
			listSend = inf[0];
			listReject = inf[1];
			listAccept = inf[2];
			listNotCreate = inf[3];
			listErrorCreate = inf[4];
		}
		
		//5 - set status
		OleDbTransaction tr = connectionDelivery.BeginTransaction();
		try
		{
			//5.1 - change status - send
			for (int i = 0; i < listSend.Count; i++)
			{
				//6 - find IDOperation
				getFromBase.getInt(connectionDelivery, "SendWWW", " WHERE IDServer = " + listSend[i], "ID_Operation", tr);
				//4 - Status - 2 (wait)
				string sql1 = "UPDATE SendWWW SET Status = 2 WHERE IDServer = " + listSend[i];
				OleDbCommand command1 = new OleDbCommand(sql1, connectionDelivery);
				command1.Transaction = tr;
				command1.ExecuteNonQuery();
			}
			//5.2 - change status - other
			doRefuse(connectionDelivery, tr, listReject, 1);
			doRefuse(connectionDelivery, tr, listAccept, 2);
			doRefuse(connectionDelivery, tr, listNotCreate, 3);
			doRefuse(connectionDelivery, tr, listErrorCreate, 4);
			
			tr.Commit();
			
			//6 - call function
			if (!anotherThread && listReject.Count != 0)
			{
				afterProperty();
			}
		}
		catch (Exception)
		{
			try
			{
				tr.Rollback();
			}
			catch (Exception)
			{
			}
		}
	}
	catch (Exception)
	{
	}
}




//4.2. - send
public void sendOrderWWW(OleDbConnection connectionDelivery)
{
	OleDbTransaction tr = connectionDelivery.BeginTransaction();
	try
	{
		//4.0.Prepare
		List<int> listGetAccept = new List<int>();
		List<int> listGetReject = new List<int>();
		List<int> listGetNotCreate = new List<int>();

		//4.1. Load
		listGetAccept = getFromBase.getListInt(connectionDelivery, "GetWWW", " WHERE [Status] = 1", "IDServer", tr);
		listGetReject = getFromBase.getListInt(connectionDelivery, "GetWWW", " WHERE [Status] = 0", "IDServer", tr);
		listGetNotCreate = getFromBase.getListInt(connectionDelivery, "GetWWW", " WHERE [Status] = 3", "IDServer", tr);
		
		JavaScriptSerializer serializer = new JavaScriptSerializer();
		List<string> result = new List<string>();
		
		if (listGetAccept.Count != 0)
		{
			string jsonAccept = serializer.Serialize(listGetAccept);
			string answer2 = "4";
			result = answerForOperation(answer2, jsonAccept);
		}
		
		
		//Set status before delete
		if (listGetAccept.Count != 0)
		{
			// Receives the list returned for code 4 and runs inside the same transaction before
			// those rows change status.
			getImageWWW(tr, result);			
		}
		
		//4.4.Send
		if (listGetReject.Count != 0)
		{
			string jsonAccept = serializer.Serialize(listGetReject);
			string answer2 = "3";
			answerForOperation(answer2, jsonAccept);
		}
		if (listGetNotCreate.Count != 0)
		{
			string jsonAccept = serializer.Serialize(listGetNotCreate);
			string answer2 = "7";
			answerForOperation(answer2, jsonAccept);
		}
		
		
		//5. Set status
		//1. Confirm
		for (int i = 0; i < listGetAccept.Count; i++)
		{
			//5.1.
			string sql2 = "UPDATE GetWWW SET [Status] = 2 WHERE IDServer = " + listGetAccept[i];
			OleDbCommand command2 = new OleDbCommand(sql2, connectionDelivery);
			command2.Transaction = tr;
			command2.ExecuteNonQuery();
			//5.2. - change table
			string sql3 = "DELETE * FROM GetWWWObjects WHERE IDGet = " + listGetAccept[i];
			OleDbCommand command3 = new OleDbCommand(sql3, connectionDelivery);
			command3.Transaction = tr;
			command3.ExecuteNonQuery();
		}
		//2. Refuse
		for (int i = 0; i < listGetReject.Count; i++)
		{
			//5.1.
			string sql = "DELETE * FROM GetWWW WHERE IDServer = " + listGetReject[i];
			OleDbCommand command = new OleDbCommand(sql, connectionDelivery);
			command.Transaction = tr;
			command.ExecuteNonQuery();
			//5.2. - change table
			string sql4 = "DELETE * FROM GetWWWObjects WHERE IDGet = " + listGetReject[i];
			OleDbCommand command4 = new OleDbCommand(sql4, connectionDelivery);
			command4.Transaction = tr;
			command4.ExecuteNonQuery();
		}
		for (int i = 0; i < listGetNotCreate.Count; i++)
		{
			string sql = "DELETE * FROM GetWWW WHERE IDServer = " + listGetNotCreate[i];
			OleDbCommand command = new OleDbCommand(sql, connectionDelivery);
			command.Transaction = tr;
			command.ExecuteNonQuery();
			string sql4 = "DELETE * FROM GetWWWObjects WHERE IDGet = " + listGetNotCreate[i];
			OleDbCommand command4 = new OleDbCommand(sql4, connectionDelivery);
			command4.Transaction = tr;
			command4.ExecuteNonQuery();
		}
		
		tr.Commit();
	}
	catch (Exception)
	{
		try
		{
			tr.Rollback();
		}
		catch (Exception)
		{
		}
	}
}
/// <summary>
/// Sends no request when the JSON is empty or "[]". The reply is parsed only for code 4. A
/// WebException is rethrown so the caller's transaction rolls back; any other error returns
/// whatever list was built so far, which is empty.
/// </summary>
private List<string> answerForOperation(string answer, string json)
{
	//3.2.Load (send Json and get IDs)
	string dataResult = "";
	List<string> result = new List<string>();
	try
	{
		if (json != "" && json != "[]")
		{
			using (var client1 = new WebClient())
			{
				NameValueCollection pars = new NameValueCollection();
				pars["id"] = codeServer;
				pars["param1"] = json;
				pars["param2"] = answer;
				pars["type_operation"] = "answer";
				byte[] results = client1.UploadValues(myServer + "operation", pars);
				//response from the server
				if (answer == "4")
				{
					dataResult = Encoding.Default.GetString(results);
					dataResult = Win1251ToUTF8(dataResult);
					
					dataResult.Replace("&quot;", "\"");
					HtmlAgilityPack.HtmlDocument document = new HtmlAgilityPack.HtmlDocument();
					document.OptionFixNestedTags = true;
					document.LoadHtml(dataResult);
					dataResult = HttpUtility.HtmlDecode(document.DocumentNode.SelectSingleNode("//h1").InnerText);
					//del last
					dataResult = dataResult.Remove(dataResult.Length - 1);
					//add last
					dataResult += "[]}";
					JavaScriptSerializer serializer3 = new JavaScriptSerializer();
					var inf3 = serializer3.Deserialize<Dictionary<string, List<string>>>(dataResult);
					result = inf3["exchanges"];
				}
			}
		}
	}
	catch (WebException)
	{
		throw;
	}
	catch (Exception)
	{
	}
	return result;
}
#endregion
// ----------------------------------------------------- Other Methods
private string Win1251ToUTF8(string source)
{
	try
	{
		Encoding utf8 = Encoding.GetEncoding("UTF-8");
		Encoding win1251 = Encoding.GetEncoding("Windows-1251");
		byte[] utf8Bytes = win1251.GetBytes(source);
		byte[] win1251Bytes = Encoding.Convert(utf8, win1251, utf8Bytes);
		source = win1251.GetString(win1251Bytes);
	}
	catch(Exception)
	{
	}
	return source;
}
// Field names are written in brackets; a name that cannot be bracketed is refused
private static string sqlName(string name)
{
	if (string.IsNullOrEmpty(name) || name.IndexOfAny(new char[] { '[', ']' }) != -1 || name.Any(char.IsControl))
	{
		throw new ArgumentException("Invalid field name", "name");
	}
	return "[" + name + "]";
}
// Numbers and flags stay in the statement, other values are passed as parameters
private static string sqlValue(string value, List<object> parameters)
{
	double number;
	bool flag;
	if (double.TryParse(value, NumberStyles.Float, CultureInfo.InvariantCulture, out number) || bool.TryParse(value, out flag))
	{
		return value;
	}
	parameters.Add(value ?? "");
	return "?";
}
//For timer
private void timerCommandWWW()
{
	try
	{
		if (Settings.Default.Register && Settings.Default.MinutesWWW > 0)
		{
			timerWWW.Enabled = true;
			timerWWW.Start();
			timerWWW.Interval = Settings.Default.MinutesWWW * 1000 * 60;
			timerWWW2.Enabled = true;
			timerWWW2.Start();
		}
		else
		{
			timerWWW.Stop();
			timerWWW.Enabled = false;
			timerWWW2.Stop();
			timerWWW2.Enabled = false;
		}
	}
	catch (Exception ex)
	{
		Cursor = Cursors.Default;
		MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}
}
/// <summary>
/// 0 means no sync is running, 1 means one is; CompareExchange sets it to 1 only from 0, and the
/// finally block resets it even if the sync throws.
/// </summary>
private int wwwSyncRunning = 0;
/// <summary>
/// The sync runs on a new thread on each tick. A tick is skipped while an earlier run is still
/// going.
/// </summary>
void timerWWW_Tick(object sender, EventArgs e)
{
	// Set on every tick, including ticks that are skipped below.
	runningWin2 = true;
	if (Interlocked.CompareExchange(ref wwwSyncRunning, 1, 0) != 0)
	{
		return;
	}
	//start thread
	Thread tm = new Thread(() =>
	{
		try
		{
			ThreadFunction();
		}
		finally
		{
			Interlocked.Exchange(ref wwwSyncRunning, 0);
		}
	});
	tm.Start();
}
/// <summary>
/// anotherThread is true while checkAMail runs, so the sync steps skip cursor changes and
/// afterProperty, which belong to the UI thread.
/// </summary>
public void ThreadFunction()
{
	anotherThread = true;
	//long running task
	checkAMail();
	anotherThread = false;
}
//MA Decision for sending
public void sendWWWWin()
{
	try
	{
		this.Cursor = Cursors.WaitCursor;
		runningWin2 = false;
		runningWin3 = true;
		//22.11.17 - for dublicat
		if (formDublicat != null)
		{
			formDublicat.Close();
			formDublicat = null;
		}
		OleDbConnection connectionDelivery = new OleDbConnection();
		connectionDelivery.ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source=|DataDirectory|\\DataBase\\Delivery.accdb;Persist Security Info=True;Jet OLEDB:Database Password=DATABASE_PASSWORD");
		connectionDelivery.Open();
		//1 - check the mail
		getAMail(connectionDelivery);
		// Resets the flag that getAMail sets for each inserted exchange.
		runningWin = false;
		//2 - answer GetWWW
		sendOrderWWW(connectionDelivery);
		this.Cursor = Cursors.Default;
		//3 - call function
		FormGetWWW fuForm = new FormGetWWW(connection, this);
		fuForm.ShowDialog();
		//4 - close OleDb
		connectionDelivery.Close();
		runningWin3 = false;
		this.Cursor = Cursors.Default;
	}
	catch (Exception ex)
	{
		this.Cursor = Cursors.Default;
		MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}
}
/// <summary>
/// Stores the splitter position in settings only while startWidht is true.
/// </summary>
void splitContainerDialog_SplitterMoved(object sender, SplitterEventArgs e)
{
	if (startWidht)
	{
		Settings.Default.PanelDialog = splitContainerDialog.SplitterDistance;
		Settings.Default.Save();
	}
}
//24.02.18
//setDialog Forms
private void setPanelDialogWidth()
{
	try
	{
		// An out-of-range stored width makes the setter throw, and the catch shows the message to
		// the user.
		splitContainerDialog.SplitterDistance = Settings.Default.PanelDialog;
	}
	catch (Exception ex)
	{
		this.Cursor = Cursors.Default;
		MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}
}
//26.02.18
//nI
//Users have choice tray or normal
private void FormMinimized()
{
	// Called from MainForm_Resize on minimise: hides the form from the taskbar and shows the tray
	// icon instead.
	try
	{
		WindowState = FormWindowState.Minimized;
		ShowInTaskbar = false;
		notifyIcon1.Visible = true;
	}
	catch (Exception ex)
	{
		this.Cursor = Cursors.Default;
		MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}
}
//nI
void notifyIcon1_MouseClick(object sender, MouseEventArgs e)
{
	FormMinimizedRestore();
}
/// <summary>
/// Acts only when minimised, undoing the three changes FormMinimized makes.
/// </summary>
public void FormMinimizedRestore()
{
	try
	{
		if (WindowState == FormWindowState.Minimized)
		{
			WindowState = FormWindowState.Normal;
			ShowInTaskbar = true;
			notifyIcon1.Visible = false;
		}
	}
	catch (Exception ex)
	{
		this.Cursor = Cursors.Default;
		MessageBox.Show(ex.Message, getCulture.getMessage(1), MessageBoxButtons.OK, MessageBoxIcon.Hand);
	}
}
//nI
void MainForm_Resize(object sender, EventArgs e)
{
	// Resize fires on every size change; only a change to Minimized sends the form to the tray.
	if (WindowState == FormWindowState.Minimized)
	{
		FormMinimized();
	}
}
}
}
