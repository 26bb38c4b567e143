/*
 * Applies one-off schema and data changes to a SQLite database during an upgrade run, and also
 * resolves referenced assemblies from an install folder. The schema and data steps build SQL
 * strings and pass them to one of the two ExecuteNonQuery overloads. Each call opens its own
 * connection from databaseConnection, so no two statements share a transaction and each one
 * commits or fails on its own. Failures are absorbed at that level, so a step that meets an
 * existing table, column or row lets the rest of the run continue. Order matters in places: the
 * index needs its table, and renaming item 644 only affects a row that an earlier insert created.
 * The musculoskeletal help import records errors in _errorFound and prints the details only when
 * _debug is set.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;

namespace ProVisionUpgrade
{
  internal partial class Program
    {
        /// <summary>
        /// Deletes the help files with Id 98 and 106.
        /// </summary>
        public static void DeleteHelpFiles()
        {
            // Each id is removed from HelpFileNames before HelpFiles. Every statement runs on its
            // own connection, and ExecuteNonQuery absorbs a failure in any one of them, so the
            // next statement still runs and the deletes can end up partly applied.
            try
            {
                string sql = string.Empty;

                sql = "DELETE FROM HelpFileNames WHERE Id = 98";
                // A delete that matches no row is not an error, so running this method again on a
                // cleaned database changes nothing.
                ExecuteNonQuery(sql);

                sql = "DELETE FROM HelpFiles WHERE Id = 98";
                ExecuteNonQuery(sql);

                sql = "DELETE FROM HelpFileNames WHERE Id = 106";
                ExecuteNonQuery(sql);

                sql = "DELETE FROM HelpFiles WHERE Id = 106";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add a Remote Scan Id to the Scans table as the remote database tends to fill up very quickly
        /// and we never want to overwrite any remote scan that was done by the client.
        /// </summary>
        public static void AddRemoteScan()
        {
            // In SQLite, ADD COLUMN fails when the column already exists. ExecuteNonQuery absorbs
            // that failure, so this step can run on every upgrade without checking the schema
            // first. Existing rows get NULL in the new column.
            try
            {
                var sql = "ALTER TABLE Scans ADD COLUMN SC_RemoteScanId INT;";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Execute a SQL update that does not have any return value
        /// </summary>
        /// <param name="sql">SQL command to be executed</param>
        public static void ExecuteNonQuery(string sql)
        {
            // Opens a fresh connection from the databaseConnection string on each call and
            // disposes it when the using block ends, so no state carries over between calls and
            // each statement commits on its own. Every exception, whether from opening the
            // connection or from running the SQL, is discarded, so callers get no signal that a
            // statement failed.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(databaseConnection))
                {
                    conn.Open();
                    // The command runs whatever text it is given. With System.Data.SQLite, several
                    // semicolon-separated statements in one string run in sequence, and the scan
                    // item inserts in this class pass two INSERTs this way.
                    SQLiteCommand cmd = new SQLiteCommand(conn); ;
                    cmd.CommandText = sql;
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Execute a parameterised SQL update that does not have any return value
        /// </summary>
        /// <param name="sql">SQL command to be executed</param>
        /// <param name="parameters">Values bound to the command</param>
        private static void ExecuteNonQuery(string sql, params SQLiteParameter[] parameters)
        {
            // Same connection lifecycle as the single-argument overload, but values are bound as
            // parameters instead of being pasted into the text. Each parameter name, such as
            // "@name", must match a placeholder in sql for its value to reach the statement.
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(databaseConnection))
                {
                    conn.Open();
                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    cmd.CommandText = sql;
                    // When no parameters are supplied, AddRange adds nothing and the text runs as
                    // it is.
                    cmd.Parameters.AddRange(parameters);
                    cmd.ExecuteNonQuery();
                    conn.Close();
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Execute SQL Query and return the resulting in a populated DataTable
        /// This function is intended for queries that return results, not for INSERT/UPDATE/DELETEs
        /// </summary>
        /// <param name="sql">SQL command to be run against the database</param>
        /// <returns>Populated DataTable of results</returns>
        private static DataTable ExecuteDataTable(string sql)
        {
            // Returns a DataTable with every row of the result. It returns an empty table when the
            // query matches nothing and null when anything throws, so a caller must check for null
            // before reading rows.
            try
            {
                DataTable dt = new DataTable();
                using (SQLiteConnection conn = new SQLiteConnection(databaseConnection))
                {
                    conn.Open();

                    SQLiteCommand cmd = new SQLiteCommand(conn);
                    // The timeout is in seconds, so a query may run for up to two minutes before
                    // it fails and the method returns null.
                    cmd.CommandTimeout = 120;		// Default of 30 seconds isn't always enough time when the device is under heavy load
                    cmd.CommandText = sql;

                    using (SQLiteDataReader reader = cmd.ExecuteReader())
                    {
                        // Load copies all rows into the table while the reader is open, so the
                        // table stays usable after the reader and the connection close.
                        dt.Load(reader);

                        reader.Close();
                    }
                    conn.Close();
                }

                return dt;
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Runs a query and returns the first column of its first row as text. A missing row and
        /// any exception both come back as an empty string. A database NULL also converts to an
        /// empty string, so callers cannot tell these cases apart from a stored empty value.
        /// </summary>
        private static string ExecuteScalar(string sql)
        {
            try
            {
                SQLiteConnection conn = new SQLiteConnection(databaseConnection);
                conn.Open();

                SQLiteCommand cmd = new SQLiteCommand(conn);
                // The query may run for up to 60 seconds, half the limit used by ExecuteDataTable.
                cmd.CommandTimeout = 60;		// Default of 30 seconds isn't always enough time when the device is under heavy load
                cmd.CommandText = sql;

                // Run the raw scalar query and see what the value is
                object result = cmd.ExecuteScalar();

                conn.Close();

                // result is null when the query returns no rows. Any other value goes through
                // ToString, so a count of 5 comes back as "5".
                if (result != null)
                    return result.ToString();
                else
                    return string.Empty;
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// InfoceuticalIssuedId is declared INTEGER PRIMARY KEY, which SQLite treats as the rowid,
        /// so an insert that leaves it out gets the next id automatically. If the table already
        /// exists, the CREATE fails and the failure is absorbed, so calling this again leaves the
        /// table as it is.
        /// </summary>
        private static void CreateTable_InfoceuticalFastTrackIssued()
        {
            try
            {
                string sql = "CREATE TABLE InfoceuticalFastTrackIssued(InfoceuticalIssuedId INTEGER PRIMARY KEY ASC, InfoceuticalId INTEGER, ScanId INTEGER, NumberOfDrops INTEGER);";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Must run after CreateTable_InfoceuticalFastTrackIssued, because the index needs the
        /// table. If it runs first, or runs a second time, CREATE INDEX fails and the failure is
        /// absorbed. The index on ScanId serves lookups of issued rows by scan.
        /// </summary>
        private static void CreateIndex_InfoceuticalFastTrackIssued()
        {
            try
            {
                string sql = "CREATE INDEX IDX_INFOCEUTICALFASTTRACKISSUED ON InfoceuticalFastTrackIssued (ScanId ASC);";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Dutch to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Dutch()
        {
            // Each language insert uses a fixed Id. Across these methods the Ids run from 3 to 14
            // but do not follow file order (Hungarian 7, Chinese 8, French 9, Spanish 10, Italian
            // 11), so check the whole set before choosing an Id for a new language.
            try
            {
                // Nothing here checks whether the row already exists. What a repeat run does
                // depends on the constraints of the Languages table, and any failure is absorbed.
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (3, 'Dutch', 'nl')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Japanese to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Japanese()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (4, 'Japanese', 'ja')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Russion to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Russian()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (5, 'Russian', 'ru')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Swedish to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Swedish()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (6, 'Swedish', 'sv')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add French to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_French()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (9, 'French', 'fr')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Italian to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Italian()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (11, 'Italian', 'it')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Spanish to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Spanish()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (10, 'Spanish', 'es')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Hungarian to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Hungarian()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (7, 'Hungarian', 'hu')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Chinese to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Chinese()
        {
            try
            {
                // The code here is region-qualified ('zh-cn'), unlike the two-letter codes used
                // for the other languages.
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (8, 'Chinese', 'zh-cn')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Slovak to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Slovak()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (12, 'Slovak', 'sk')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Icelandic to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Icelandic()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (13, 'Icelandic', 'is')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add Finnish to the list of available languages for reports
        /// </summary>
        private static void AddLanguage_Finnish()
        {
            try
            {
                string sql = "INSERT INTO Languages (Id, LanguageName, LanguageCode) VALUES (14, 'Finnish', 'fi')";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Add the new Lungs/Gullet item
        /// </summary>
        private static void AddScanItem_LungsGullet()
        {
            try
            {
                // Both inserts travel in one command string, so the item row and its language 1
                // translation are written by a single ExecuteNonQuery call. SI_Value is stored
                // exactly as given.
                string sql = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (644, 'Lungs/Gullet', 'jKzdXQXva9AJN2J30ykwjQ==', 7, 0, 0, 0, 159, 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (644, 1, 'Lungs/Gullet');";
                // Item 644 goes into report section 7 with sort order 159. UpdateMindScanItemNames
                // later renames this same id.
                ExecuteNonQuery(sql);

                // Only show the item if the user wants to see more details
                sql = "UPDATE ScanItems SET IncludeInMainReport = 0 WHERE SI_ID = 644";
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        /// <summary>
        /// Rebuilds the Mind section items. It first clears ids 660 to 705 in both tables, so the
        /// sequential inserts that follow do not collide with rows from an earlier run and the
        /// method can be repeated. The 24 emotions take 660 to 683 and the 18 affirmations take 684
        /// to 701; the delete range extends to 705, so it also removes 702 to 705.
        /// </summary>
        private static void AddEmotionItems()
        {
            try
            {
                // Section 14 is the value AddEmotionItem writes into SI_ReportingSectionId. If
                // this insert fails, ExecuteNonQuery absorbs the failure and the item inserts
                // below still run.
                string sql = "INSERT INTO ReportSections (RS_Id, RS_name) VALUES (14, 'Mind')";
                ExecuteNonQuery(sql);

                sql = "DELETE FROM ScanItems WHERE SI_ID >= 660 AND SI_ID <= 705";
                ExecuteNonQuery(sql);

                // Translations are cleared over the same range, so no translation row is left
                // without its item.
                sql = "DELETE FROM ScanItemsTranslations WHERE SI_ID >= 660 AND SI_ID <= 705";
                ExecuteNonQuery(sql);

                // id advances by one after every call, so each item's id depends on its position
                // in the list. Inserting or removing a line shifts the id of every item after it.
                int id = 660;

                // Add emotion items 660 - 683
                AddEmotionItem(id, "Love", "CHIACp5iRBXpEh8SQFP8QA==");
                // Love gets 660 and id becomes 661 for Compassion. Fear, the 24th item, gets 683.
                id++;
                // Every item passes the same SI_Value string, and each is stored as given.
                AddEmotionItem(id, "Compassion", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Joy", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Peace", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Trust", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Acceptance", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Contentment", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Humility", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Appreciation", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Empowered", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Meaningfulness", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Secure", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Regret", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Blame", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Worry", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Grief", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Envy", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Abondonment", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Resentment", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Shock", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Anger", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Guilt", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Despair", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Fear", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;

                // Add affirmations 684 - 701
                AddEmotionItem(id, "I am loveable", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am perfect", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am significant", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am unaffected by what others think of me", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I can be helped", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "My life is full of hope", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I can trust", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am capable", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am good", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "Something good will happen", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I feel safe in the world", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I can trust people", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I feel supported by others", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "All is fair", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am forgiven", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am OK as I am", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I can be loved just as I am", "CHIACp5iRBXpEh8SQFP8QA==");
                id++;
                AddEmotionItem(id, "I am good enough as I am", "CHIACp5iRBXpEh8SQFP8QA==");
            }
            catch
            { }
        }

        /// <summary>
        /// Renames 18 scan items by id through UpdateScanItemName, which prints one dot per item.
        /// An id with no row is updated in zero rows, so 644 is renamed only if
        /// AddScanItem_LungsGullet has already inserted it. Each update is independent, so the
        /// order of the calls does not change the result.
        /// </summary>
        private static void UpdateMindScanItemNames()
        {
            try
            {
                // The new name is written to every translation row of the item, replacing the
                // translated names in all languages with this English text.
                UpdateScanItemName(617, "Ileum");
                UpdateScanItemName(618, "Ascending Large Intestine");
                UpdateScanItemName(619, "Descending Large Intestine");
                UpdateScanItemName(620, "Jejunum");

                UpdateScanItemName(621, "Breasts");
                UpdateScanItemName(627, "Cardiac Muscles");

                UpdateScanItemName(631, "Teeth");
                UpdateScanItemName(632, "Eye - Vitreous Body (Fluid)");
                UpdateScanItemName(633, "Thyroid");
                UpdateScanItemName(634, "Pancreas A Cells");
                UpdateScanItemName(635, "Larynx Muscles");
                UpdateScanItemName(637, "Coronary Veins");
                UpdateScanItemName(639, "Cranial Nerves");
                UpdateScanItemName(640, "Pancreas B Cells");
                UpdateScanItemName(641, "Bronchial");
                UpdateScanItemName(643, "Stomach - Bile Ducts, Pancreatic Ducts");
                UpdateScanItemName(644, "Oesophagus");
                UpdateScanItemName(593, "CB Hologram");
            }
            catch
            { }
        }

        /// <summary>
        /// Writes the same name to the item row and to all of its translation rows. The name is
        /// bound as a parameter, so quotes or other characters in it need no escaping, while the
        /// integer id is appended to the text directly.
        /// </summary>
        private static void UpdateScanItemName(int id, string newName)
        {
            try
            {
                string sql = "UPDATE ScanItems SET SI_Name = @name WHERE SI_ID = " + id;
                ExecuteNonQuery(sql, new SQLiteParameter("@name", newName));

                sql = "UPDATE ScanItemsTranslations SET SI_Name = @name WHERE SI_ID = " + id;
                ExecuteNonQuery(sql, new SQLiteParameter("@name", newName));

                // The dot is printed even when either update failed or matched no row, because
                // ExecuteNonQuery reports nothing back.
                Console.Write(".");
            }
            catch
            { }
        }

        /// <summary>
        /// Only ScanItems is changed. Both ints are concatenated into the text, so sortOrder 159
        /// and id 644 produce "UPDATE ScanItems SET SortOrder = 159 WHERE SI_ID = 644".
        /// </summary>
        private static void UpdateScanItemSortOrder(int id, int sortOrder)
        {
            try
            {
                string sql = "UPDATE ScanItems SET SortOrder = " + sortOrder + " WHERE SI_ID = " + id;
                ExecuteNonQuery(sql);
            }
            catch
            { }
        }

        private static void AddEmotionItem(int id,string item, string encryptedNumber)
        {
            try
            {
                string sql = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, ScanGroup)
                    VALUES (" + id + @", @item, @value, 14, 0, 0, 0, 10);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + id + ", 1, @item);";
                ExecuteNonQuery(sql, new SQLiteParameter("@item", item), new SQLiteParameter("@value", encryptedNumber));
            }
            catch
            { }
        }

        /// <summary>
        /// Handles a failed assembly load by taking the simple name of the requested assembly (the
        /// part before the first comma) and matching it against the assemblies this executable
        /// references. The match is loaded as "&lt;name&gt;.dll" from _installDIR. For a request
        /// like "Example, Version=..., Culture=neutral" it compares "Example" and loads _installDIR
        /// + "Example.dll", so _installDIR must end with a path separator.
        /// </summary>
        private static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            try
            {
                string strTemp = string.Empty;

                Assembly MyAssembly, objExecutingAssemblies;

                objExecutingAssemblies = Assembly.GetExecutingAssembly();

                System.Reflection.AssemblyName[] arrReferencedAssmblies = objExecutingAssemblies.GetReferencedAssemblies();

                foreach (AssemblyName strAssemblyName in arrReferencedAssmblies)
                {
                    // A name without a comma makes IndexOf return -1 and Substring throw, which
                    // ends in the catch and returns null.
                    if (strAssemblyName.FullName.Substring(0, strAssemblyName.FullName.IndexOf(",")) == args.Name.Substring(0, args.Name.IndexOf(",")))
                    {
                        strTemp = _installDIR + args.Name.Substring(0, args.Name.IndexOf(",")) + ".dll";
                        // The first matching reference wins. The path is built from the requested
                        // name, which compares equal to the reference's name.
                        break;
                    }
                }

                //Load the assembly from the specified path. 					
                MyAssembly = Assembly.LoadFrom(strTemp);

                //Return the loaded assembly.
                return MyAssembly;
            }
            catch (Exception ex)
            {
                // Any failure ends here: the error is printed and null is returned, telling the
                // runtime that this handler could not supply the assembly. This includes the case
                // where no reference matched, the path stayed unset and the load threw.
                Console.WriteLine("ERROR returning assembly: " + ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Imports 16 musculoskeletal help articles with consecutive ids 178 to 193, all under
        /// language id 8. For each article, one call receives the id, the language id and a file
        /// name, and a second receives the same id and a display title. Failures set _errorFound
        /// and print details only when _debug is on.
        /// </summary>
        private static void AddMusculoskeletalHelpFilesToDB()
        {
            try
            {
                // Delete any existing help files
                string sql = "";
                // The delete of id 97 has its own try, so a failure here is recorded but the
                // import below still runs.
                try
                {
                    // Only id 97 is removed, from HelpFiles before HelpFileNames; DeleteHelpFiles
                    // uses the opposite order.
                    sql = "DELETE FROM HelpFiles WHERE Id = 97";
                    ExecuteNonQuery(sql);

                    sql = "DELETE FROM HelpFileNames WHERE Id = 97";
                    ExecuteNonQuery(sql);
                }
                catch (Exception exd)
                {
                    _errorFound = true;
                    if (_debug)
                        Console.WriteLine("ERROR: " + exd.ToString());
                }

                // MUSCULOSKELETAL TOP LEVEL ARTICLE = 178
                // MUSCULOSKELETAL SUB LEVEL LANGUAGE ID = 8

                int baseId = 178;
                // langId stays 8 for every article; only baseId advances.
                int langId = 8;


                // MUSCULOSKELETAL TOP LEVEL ARTICLE
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal.txt");
                // The top-level article takes 178. Each block below runs after an increment, so
                // Ankle Joints gets 179 and Wrists, the 16th entry, gets 193.
                AddIndividualHelpFileTitleToDB(baseId, "Musculoskeletal");

                // Ids come from position, so adding or removing a block shifts the id of every
                // article after it.
                baseId++;

                // ANKLE JOINTS
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-AnkleJoints.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Ankle Joints");

                baseId++;

                // BACK OF NECK
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-BackOfNeck.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Back of Neck");

                baseId++;

                // ELBOW JOINTS
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-ElbowJoints.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Elbows");

                baseId++;

                // FINGER JOINTS AND THUMB
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-FingerJointsAndThumb.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Finger Joints and Thumb");

                baseId++;

                // HIP/GROIN
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-HipGroin.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Hip/Groin");

                baseId++;

                // JAW
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-Jaw.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Jaw");

                baseId++;

                // KNEE JOINTS
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-KneeJoints.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Knee Joints");

                baseId++;

                // LOWER BACK
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-LowerBack.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Lower Back");

                baseId++;

                // SCIATIC NERVE
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-SciaticNerve.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Sciatic Nerve");

                baseId++;

                // SHOULDER BLADES
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-ShoulderBlades.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Shoulder Blades");

                baseId++;

                // SHOULDER JOINTS
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-ShoulderJoints.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Shoulder Joints");

                baseId++;

                // TAILBONE
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-Tailbone.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Tailbone");

                baseId++;

                // THORACIC SPINE
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-ThoracicSpine.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Thoracic");

                baseId++;

                // TOE JOINTS AND BIG TOE
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-ToeJointsAndBigToe.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Toe Joints and Big Toe");

                baseId++;

                // WRIST JOINTS
                AddIndividualHelpFileToDB(baseId, langId, "Musculoskeletal-WristJoints.txt");
                AddIndividualHelpFileTitleToDB(baseId, "Wrists");
            }
            catch (Exception ex)
            {
                // All the blocks share this one try, so a failure stops the import and the
                // articles after the failing one are not added.
                _errorFound = true;
                if (_debug)
                    Console.WriteLine("ERROR: " + ex.ToString());
            }
        }
    }
}
