/*
 * Applies a fixed series of schema and data changes to the SQLite database in order. It removes
 * listed help entries, adds two report sections, creates the screen-time tables and fills Screen
 * inside one transaction, then adds portal-sync columns, tables and indexes. Most steps go through
 * the shared ExecuteNonQuery helper. The ScreenTime block opens its own connection for
 * parameterised inserts. The first exception skips every later step, is printed, and sets
 * _errorFound.
 */
using System;
using System.Data.Odbc;
using System.Data.SQLite;
using System.Security.Cryptography;

namespace ProVisionUpgrade
{
    partial class Program
    {
        public static void ProVision42DbChanges()
        {
            try
            {
                #region Help Files
                // The parenthesised list is spliced in as-is, so it must stay a valid SQL IN list.
                string h_Ids = @"(102,104,116,119,120,122,123,124,128,129,132,133,157,161,162,176,195)";

                // {0} appears twice, so the same ids are removed from both HelpFileNames and
                // HelpFiles in one call.
                string queries = string.Format("DELETE FROM HelpFileNames WHERE Id IN {0}; DELETE FROM HelpFiles WHERE HelpFileId IN {0};", h_Ids);

                ExecuteNonQuery(queries);

                #endregion Help Files


                #region Report Sections

                queries = @"INSERT INTO ReportSections (RS_Id, RS_name) VALUES (18, 'SC - Body - Physical'); 
                            INSERT INTO ReportSections (RS_Id, RS_name) VALUES (19, 'SC - Body - Nutritional')";
                ExecuteNonQuery(queries);

                #endregion Report Sections

                #region ScreenTime
                // IF NOT EXISTS makes both statements do nothing when the tables are already
                // there. A repeat run does not fail at this point.
                queries = @"CREATE TABLE IF NOT EXISTS Screen(Id INTEGER PRIMARY KEY ASC, ScreenName VARCHAR(50));
CREATE TABLE IF NOT EXISTS ScreenTime(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, 
                            ClientId INT, ScanId INT, ScanDate DATETIME, ScreenId INT, 
                            Time INT, SpeciesId INT, UploadedToPortal BOOLEAN DEFAULT 0);";

                ExecuteNonQuery(queries);

                // A dedicated connection built from databaseConnection is opened before the using
                // block. This lets the Screen rows share one transaction and one prepared command.
                // The using block disposes it.
                var connection = new SQLiteConnection(databaseConnection);
                connection.Open();
                using (connection)
                using (var transaction = connection.BeginTransaction())
                {
                    using (var command = connection.CreateCommand())
                    {
                        // The ? placeholders are positional and bind in the order the parameters
                        // are added: Id first, then screenName. INSERT OR REPLACE overwrites any
                        // row with the same Id, so re-running leaves the same nine rows.
                        command.CommandText = "INSERT OR REPLACE INTO [Screen] (Id, ScreenName) VALUES (?, ?)";
                        var Id = command.CreateParameter();
                        command.Parameters.Add(Id);
                        var screenName = command.CreateParameter();
                        command.Parameters.Add(screenName);

                        // The ids are strings, but SQLite's integer affinity on the INTEGER
                        // PRIMARY KEY column stores text such as "1" as the integer 1.
                        Id.Value = "1"; screenName.Value = "ER";
                        command.ExecuteNonQuery();
                        Id.Value = "2"; screenName.Value = "BFA";
                        command.ExecuteNonQuery();
                        Id.Value = "3"; screenName.Value = "ED";
                        command.ExecuteNonQuery();
                        Id.Value = "4"; screenName.Value = "EI";
                        command.ExecuteNonQuery();
                        Id.Value = "5"; screenName.Value = "ET";
                        command.ExecuteNonQuery();
                        Id.Value = "6"; screenName.Value = "ES";
                        command.ExecuteNonQuery();
                        Id.Value = "7"; screenName.Value = "Mind";
                        command.ExecuteNonQuery();
                        Id.Value = "8"; screenName.Value = "Nutrition";
                        command.ExecuteNonQuery();
                        Id.Value = "9"; screenName.Value = "Environment";
                        command.ExecuteNonQuery();
                    }

                    // If any insert throws before this line, disposing the uncommitted transaction
                    // rolls back all nine rows.
                    transaction.Commit();
                }

                // Prints a progress dot only after the Screen rows have been committed.
                Console.Write(".");
                #endregion ScreenTime

                #region Portal Sync
                // In SQLite, adding a column that already exists is an error. On a database that
                // already has it, the catch below skips all remaining steps.
                queries = "ALTER TABLE Clients ADD COLUMN PortalUserId INT DEFAULT 0;";
                ExecuteNonQuery(queries);

                // Existing rows take the default. With the default of 1, every current scan is
                // flagged for syncing.
                queries = "ALTER TABLE Scans ADD COLUMN SC_ToBeSynced INT DEFAULT 1;";
                ExecuteNonQuery(queries);

                queries = "CREATE TABLE IF NOT EXISTS SyncError(Id INTEGER PRIMARY KEY ASC, ClientId INT DEFAULT 0, SC_ID INT DEFAULT 0, Error VARCHAR(200), CreatedDate DATETIME);";
                ExecuteNonQuery(queries);

                queries = "ALTER TABLE Clients ADD COLUMN ToBeSynced INT DEFAULT 1;";
                ExecuteNonQuery(queries);

                // This has no IF NOT EXISTS clause, so an existing index of this name throws.
                queries = "CREATE INDEX IDX_INFOCEUTICALDROPSISSUED ON InfoceuticalDropsIssued (ScanId ASC);";
                ExecuteNonQuery(queries);

                queries = "CREATE INDEX IDX_INFOCEUTICALSISSUED ON InfoceuticalsIssued (ScanId ASC);";
                ExecuteNonQuery(queries);

                queries = "ALTER TABLE WellnessRating ADD COLUMN UploadedToPortal BOOLEAN DEFAULT 0;";
                ExecuteNonQuery(queries);

                queries = "ALTER TABLE Clients ADD COLUMN SendWelcomeEmail INT DEFAULT 0;";
                ExecuteNonQuery(queries);

                // Rewrites every Grid value of 0 in existing rows to 2.
                queries = "UPDATE InfoceuticalsIssued SET Grid = 2 WHERE Grid = 0;";
                ExecuteNonQuery(queries);

                queries = "CREATE TABLE IF NOT EXISTS DeletedClients(PortalUserId INTEGER);";
                ExecuteNonQuery(queries);
                #endregion Portal Sync
            }
            catch (Exception ex)
            {
                // The error is written to the console and marks the run as an error. It is not
                // rethrown, so the caller carries on.
                Console.WriteLine("ERROR:" + ex.ToString());
                _errorFound = true;
            }

        }
    }
}
