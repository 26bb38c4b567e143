/*
 * Upgrades a SQLite database in place by running a fixed sequence of schema and data changes from
 * one static method of the partial Program class. Single statements go through ExecuteNonQuery,
 * AddScanItemToDB, UpdateScanItemName, UpdateInfoceuticalName and UpdateScanItemSortOrder. Long
 * runs of rows are written in blocks that each open their own connection from databaseConnection,
 * reuse one parameterised command inside a transaction, and commit once at the end. Those blocks
 * report failure through the shared static _errorFound flag and print a dot after each commit to
 * show progress. Several steps read rows that earlier steps write, so the order of the steps
 * matters.
 */
using System;
using System.Data.SQLite;

namespace ProVisionUpgrade
{
    partial class Program
    {
        /// <summary>
        /// Applies the 2.3 and 2.3.8 schema and data changes in one pass. Later steps depend on
        /// rows made earlier: report sections 16 and 17, scan item 179, and infoceuticals 101–181.
        /// Each batch block catches its own errors, prints the message, sets _errorFound and
        /// carries on. Anything thrown outside those blocks, including whatever the helper calls
        /// let out, reaches the outer catch, which ends the method and prints nothing.
        /// </summary>
        public static void ProVision3DbChanges()
        {
            // ProVision 2.3 changes
            try
            {
                // sSQLq is reused for every single-statement step. Each assignment is passed to
                // ExecuteNonQuery on the very next line, so no step reads a value left over from
                // the one before it.
                string sSQLq;

                #region  ProVision 2.3 Database Changes

                // SR_Percent is added without a default, so rows already in ScanResults read it as
                // NULL until something writes a value. SQLite rejects ADD COLUMN for a name the
                // table already has. On a second run over the same database this statement
                // therefore fails, and whether the method carries on depends on how
                // ExecuteNonQuery handles that error.
                sSQLq = "ALTER TABLE ScanResults ADD COLUMN SR_Percent INT;";
                ExecuteNonQuery(sSQLq);

                // With DEFAULT 2, SQLite gives every existing InfoceuticalsIssued row the value 2
                // for Grid as soon as the column is added. New rows that leave Grid out also get
                // 2. A repeat run meets the same duplicate-column error as the ALTER above.
                sSQLq = "ALTER TABLE InfoceuticalsIssued ADD COLUMN Grid INT DEFAULT 2;";
                ExecuteNonQuery(sSQLq);

                // Add Restore Scan Item
                AddScanItemToDB(179, "Restore", "P12SOoOR4qb9MpUtJqJrdHnILkgJNYhUsDxIrwrg7c4=", "12", "1", "1", 71);

                // Update Existig ScanItem Naes for simplicity
                UpdateScanItemName(171, "Tumismooth");
                // The renamed scan items match infoceuticals that the first batch inserts under
                // the same names. The InfoceuticalId batch links SI_ID 171 to infoceutical 171
                // Tumismooth, SI_ID 177 to 175 Flamese, and SI_ID 91 to 181 EMF. Scan item 179,
                // created by the AddScanItemToDB call just above, is linked to infoceutical 177
                // Restore in that batch and later given SortOrder 64. That call therefore has to
                // stay ahead of both steps.
                UpdateScanItemName(177, "Flamese");
                // SI_ID 91 keeps its id while its name changes. Its link to infoceutical 181 is
                // written by the InfoceuticalId batch further down.
                UpdateScanItemName(91, "EMF");

                // Infoceutical 93 lies outside the 101 to 181 range that the next block inserts or
                // replaces, so the next block does not overwrite what this call sets.
                UpdateInfoceuticalName(93, "CB Hologram");

                // Add ER Specific Energetic Markers into Infoceutical and ScanItems Tables
                try
                {
                    // Each batch block opens its own connection from the shared databaseConnection
                    // string. If one block fails, the next still starts with a fresh connection
                    // and a fresh transaction.
                    SQLiteConnection cnn1 = new SQLiteConnection(databaseConnection);
                    cnn1.Open();

                    // The using statements dispose the transaction and then the connection when
                    // the block ends. If any insert throws before Commit, disposing the
                    // uncommitted SQLiteTransaction rolls it back. None of the 81 infoceutical
                    // rows are then kept, and the catch below records the error.
                    using (cnn1)
                    using (var transaction = cnn1.BeginTransaction())
                    {
                        // A SQLite transaction covers its whole connection, so every command run
                        // on cnn1 after BeginTransaction belongs to it until Commit.
                        using (SQLiteCommand command = cnn1.CreateCommand())
                        {
                            // INSERT OR REPLACE lets this block run again over the same data. When
                            // infoceutical Id collides with a unique key, SQLite deletes the old
                            // row and inserts the new one. Columns not named here fall back to
                            // their defaults, and useWithCaution is reset to 0 on every row in the
                            // range. The two ? markers are positional and take the parameters in
                            // the order they are added below.
                            command.CommandText =
                            "INSERT OR REPLACE INTO [Infoceuticals] (infoceuticalId, infoceuticalName, useWithCaution) VALUES (?, ?, 0)";

                            // Each placeholder gets one parameter object, created once. Its Value
                            // is changed before each ExecuteNonQuery, so the same statement runs
                            // 81 times inside one transaction. The first parameter added binds to
                            // the first ?, which is infoceuticalId.
                            var param_infoceuticalId = command.CreateParameter();
                            command.Parameters.Add(param_infoceuticalId);

                            var param_infoceuticalName = command.CreateParameter();
                            command.Parameters.Add(param_infoceuticalName);

                            // Ids are passed as strings. Where the column has integer affinity,
                            // SQLite stores text such as "101" as the integer 101. Ids 101 to 170
                            // follow the pattern ERn with n = id - 100, so 101 becomes ER1 and 170
                            // becomes ER70.
                            param_infoceuticalId.Value = "101"; param_infoceuticalName.Value = "ER1";
                            // ExecuteNonQuery uses whatever the two parameters hold at the moment
                            // it runs. On every pair of lines, both Value assignments must come
                            // before the call.
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "102"; param_infoceuticalName.Value = "ER2";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "103"; param_infoceuticalName.Value = "ER3";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "104"; param_infoceuticalName.Value = "ER4";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "105"; param_infoceuticalName.Value = "ER5";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "106"; param_infoceuticalName.Value = "ER6";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "107"; param_infoceuticalName.Value = "ER7";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "108"; param_infoceuticalName.Value = "ER8";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "109"; param_infoceuticalName.Value = "ER9";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "110"; param_infoceuticalName.Value = "ER10";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "111"; param_infoceuticalName.Value = "ER11";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "112"; param_infoceuticalName.Value = "ER12";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "113"; param_infoceuticalName.Value = "ER13";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "114"; param_infoceuticalName.Value = "ER14";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "115"; param_infoceuticalName.Value = "ER15";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "116"; param_infoceuticalName.Value = "ER16";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "117"; param_infoceuticalName.Value = "ER17";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "118"; param_infoceuticalName.Value = "ER18";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "119"; param_infoceuticalName.Value = "ER19";
                            command.ExecuteNonQuery();
                            // Infoceutical 120 (ER20) is inserted like the others. The
                            // InfoceuticalId batch gives it no scan item, so its only link comes
                            // from the ERInfoceuticalId batch near the end.
                            param_infoceuticalId.Value = "120"; param_infoceuticalName.Value = "ER20";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "121"; param_infoceuticalName.Value = "ER21";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "122"; param_infoceuticalName.Value = "ER22";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "123"; param_infoceuticalName.Value = "ER23";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "124"; param_infoceuticalName.Value = "ER24";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "125"; param_infoceuticalName.Value = "ER25";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "126"; param_infoceuticalName.Value = "ER26";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "127"; param_infoceuticalName.Value = "ER27";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "128"; param_infoceuticalName.Value = "ER28";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "129"; param_infoceuticalName.Value = "ER29";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "130"; param_infoceuticalName.Value = "ER30";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "131"; param_infoceuticalName.Value = "ER31";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "132"; param_infoceuticalName.Value = "ER32";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "133"; param_infoceuticalName.Value = "ER33";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "134"; param_infoceuticalName.Value = "ER34";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "135"; param_infoceuticalName.Value = "ER35";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "136"; param_infoceuticalName.Value = "ER36";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "137"; param_infoceuticalName.Value = "ER37";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "138"; param_infoceuticalName.Value = "ER38";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "139"; param_infoceuticalName.Value = "ER39";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "140"; param_infoceuticalName.Value = "ER40";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "141"; param_infoceuticalName.Value = "ER41";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "142"; param_infoceuticalName.Value = "ER42";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "143"; param_infoceuticalName.Value = "ER43";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "144"; param_infoceuticalName.Value = "ER44";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "145"; param_infoceuticalName.Value = "ER45";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "146"; param_infoceuticalName.Value = "ER46";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "147"; param_infoceuticalName.Value = "ER47";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "148"; param_infoceuticalName.Value = "ER48";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "149"; param_infoceuticalName.Value = "ER49";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "150"; param_infoceuticalName.Value = "ER50";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "151"; param_infoceuticalName.Value = "ER51";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "152"; param_infoceuticalName.Value = "ER52";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "153"; param_infoceuticalName.Value = "ER53";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "154"; param_infoceuticalName.Value = "ER54";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "155"; param_infoceuticalName.Value = "ER55";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "156"; param_infoceuticalName.Value = "ER56";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "157"; param_infoceuticalName.Value = "ER57";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "158"; param_infoceuticalName.Value = "ER58";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "159"; param_infoceuticalName.Value = "ER59";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "160"; param_infoceuticalName.Value = "ER60";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "161"; param_infoceuticalName.Value = "ER61";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "162"; param_infoceuticalName.Value = "ER62";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "163"; param_infoceuticalName.Value = "ER63";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "164"; param_infoceuticalName.Value = "ER64";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "165"; param_infoceuticalName.Value = "ER65";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "166"; param_infoceuticalName.Value = "ER66";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "167"; param_infoceuticalName.Value = "ER67";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "168"; param_infoceuticalName.Value = "ER68";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "169"; param_infoceuticalName.Value = "ER69";
                            command.ExecuteNonQuery();
                            // ER70 at 170 closes the ER run. The 70 ids from 101 to 170 are the
                            // same set that the ERInfoceuticalId batch maps one by one to scan
                            // items.
                            param_infoceuticalId.Value = "170"; param_infoceuticalName.Value = "ER70";
                            command.ExecuteNonQuery();
                            // From 171 on, the ids carry named infoceuticals instead of the ER
                            // pattern. 171 Tumismooth, 175 Flamese and 181 EMF reuse the names
                            // given to scan items 171, 177 and 91 at the top. The InfoceuticalId
                            // batch links exactly those pairs.
                            param_infoceuticalId.Value = "171"; param_infoceuticalName.Value = "Tumismooth";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "172"; param_infoceuticalName.Value = "AOenz";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "173"; param_infoceuticalName.Value = "HeartBeat";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "174"; param_infoceuticalName.Value = "HepPlex";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "175"; param_infoceuticalName.Value = "Flamese";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "176"; param_infoceuticalName.Value = "ET Support";
                            command.ExecuteNonQuery();
                            // 177 Restore is the infoceutical that the next batch links to scan
                            // item 179, the item added by AddScanItemToDB at the start of the
                            // method.
                            param_infoceuticalId.Value = "177"; param_infoceuticalName.Value = "Restore";
                            command.ExecuteNonQuery();
                            // 178 Chill is inserted, but neither link batch below assigns it to a
                            // scan item.
                            param_infoceuticalId.Value = "178"; param_infoceuticalName.Value = "Chill";
                            command.ExecuteNonQuery();
                            // 179 Love is linked to SI_ID 936, the Love item added under report
                            // section 17. That item's own insert also writes InfoceuticalId 179,
                            // so the link holds whichever of the two steps finds the row.
                            param_infoceuticalId.Value = "179"; param_infoceuticalName.Value = "Love";
                            command.ExecuteNonQuery();
                            // 180 Peace is linked to SI_ID 663, which the last statement of the
                            // method puts into the main report with SortOrder 937.
                            param_infoceuticalId.Value = "180"; param_infoceuticalName.Value = "Peace";
                            command.ExecuteNonQuery();
                            // 181 EMF is the last row, making 81 rows in all. Scan item 91,
                            // renamed EMF at the top, is linked to it by the next batch.
                            param_infoceuticalId.Value = "181"; param_infoceuticalName.Value = "EMF";
                            command.ExecuteNonQuery();
                        }
                        // Commit is reached only after all 81 inserts succeed. If an exception
                        // skips it, disposal rolls the whole batch back.
                        transaction.Commit();
                    }
                    // The dot is progress output and is written only after the block commits. A
                    // run with errors therefore prints fewer dots than a clean run.
                    Console.Write(".");
                }
                catch (Exception e)
                {
                    // The message is printed and _errorFound is set, then control moves on to the
                    // next block. A failed insert batch does not stop the link updates, which may
                    // then point at infoceutical ids that are absent.
                    Console.WriteLine(e.Message);
                    _errorFound = true;
                }

                try
                {
                    // Second batch: sets ScanItems.InfoceuticalId for a list of infoceutical and
                    // scan-item pairs inside one transaction. If an SI_ID does not exist, the
                    // UPDATE matches no row and changes nothing without raising an error, so a
                    // missing scan item goes unreported here.
                    SQLiteConnection cnn1 = new SQLiteConnection(databaseConnection);
                    cnn1.Open();

                    using (cnn1)
                    using (var transaction = cnn1.BeginTransaction())
                    {
                        using (SQLiteCommand command = cnn1.CreateCommand())
                        {
                            // Parameter order matters. The first parameter added fills the first
                            // ?, the new InfoceuticalId, and the second fills SI_ID in the WHERE
                            // clause. Swapping the two Add calls would write scan-item ids into
                            // InfoceuticalId.
                            command.CommandText =
                            "UPDATE [ScanItems] SET InfoceuticalId = ? WHERE SI_ID = ?";

                            var param_infoceuticalId = command.CreateParameter();
                            command.Parameters.Add(param_infoceuticalId);

                            var param_si_id = command.CreateParameter();
                            command.Parameters.Add(param_si_id);

                            // SI_ID 248 is set to 0, the same InfoceuticalId value that the new
                            // scan items 900 to 935 receive in their inserts. The next pair puts
                            // infoceutical 101 (ER1) on SI_ID 249.
                            param_infoceuticalId.Value = "0"; param_si_id.Value = "248";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "101"; param_si_id.Value = "249";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "102"; param_si_id.Value = "618";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "103"; param_si_id.Value = "641";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "104"; param_si_id.Value = "648";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "105"; param_si_id.Value = "627";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "106"; param_si_id.Value = "287";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "107"; param_si_id.Value = "653";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "108"; param_si_id.Value = "652";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "109"; param_si_id.Value = "656";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "110"; param_si_id.Value = "620";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "111"; param_si_id.Value = "299";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "112"; param_si_id.Value = "308";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "113"; param_si_id.Value = "283";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "114"; param_si_id.Value = "357";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "115"; param_si_id.Value = "311";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "116"; param_si_id.Value = "654";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "117"; param_si_id.Value = "390";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "118"; param_si_id.Value = "625";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "119"; param_si_id.Value = "657";
                            command.ExecuteNonQuery();
                            // This list skips 120, 137, 142, 143, 149, 165 and 168 out of the
                            // range 101 to 170. Those seven infoceuticals get a scan item only
                            // through the ERInfoceuticalId batch near the end.
                            param_infoceuticalId.Value = "121"; param_si_id.Value = "403";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "122"; param_si_id.Value = "399";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "123"; param_si_id.Value = "646";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "124"; param_si_id.Value = "651";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "125"; param_si_id.Value = "478";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "126"; param_si_id.Value = "426";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "127"; param_si_id.Value = "649";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "128"; param_si_id.Value = "645";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "129"; param_si_id.Value = "437";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "130"; param_si_id.Value = "441";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "131"; param_si_id.Value = "632";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "132"; param_si_id.Value = "432";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "133"; param_si_id.Value = "633";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "134"; param_si_id.Value = "629";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "135"; param_si_id.Value = "456";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "136"; param_si_id.Value = "659";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "138"; param_si_id.Value = "635";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "139"; param_si_id.Value = "655";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "140"; param_si_id.Value = "270";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "141"; param_si_id.Value = "650";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "144"; param_si_id.Value = "352";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "145"; param_si_id.Value = "513";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "146"; param_si_id.Value = "647";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "147"; param_si_id.Value = "658";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "148"; param_si_id.Value = "467";
                            command.ExecuteNonQuery();
                            // SI_ID 623 appears twice, first with 150 and then with 151. Both
                            // updates run in order on the same row, so after Commit SI_ID 623
                            // holds 151.
                            param_infoceuticalId.Value = "150"; param_si_id.Value = "623";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "151"; param_si_id.Value = "623";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "152"; param_si_id.Value = "282";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "153"; param_si_id.Value = "435";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "154"; param_si_id.Value = "277";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "155"; param_si_id.Value = "342";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "156"; param_si_id.Value = "366";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "157"; param_si_id.Value = "622";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "158"; param_si_id.Value = "413";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "159"; param_si_id.Value = "644";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "160"; param_si_id.Value = "418";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "161"; param_si_id.Value = "624";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "162"; param_si_id.Value = "643";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "163"; param_si_id.Value = "639";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "164"; param_si_id.Value = "630";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "166"; param_si_id.Value = "642";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "167"; param_si_id.Value = "626";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "169"; param_si_id.Value = "621";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "170"; param_si_id.Value = "636";
                            command.ExecuteNonQuery();
                            // From here the pairs link the named infoceuticals. SI_ID 171 gets
                            // 171, 173 gets 172, 174 gets 173, 176 gets 174, 177 gets 175, 178
                            // gets 176, and 179 gets 177. These are the same seven scan items that
                            // UpdateScanItemSortOrder places at positions 64 to 70 further down.
                            param_infoceuticalId.Value = "171"; param_si_id.Value = "171";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "172"; param_si_id.Value = "173";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "173"; param_si_id.Value = "174";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "174"; param_si_id.Value = "176";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "175"; param_si_id.Value = "177";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "176"; param_si_id.Value = "178";
                            command.ExecuteNonQuery();
                            param_infoceuticalId.Value = "177"; param_si_id.Value = "179";
                            command.ExecuteNonQuery();
                            // On a database where SI_ID 936 does not exist yet, this update
                            // matches no row, because 936 is inserted further down. That insert
                            // writes InfoceuticalId 179 itself, so Love ends up linked either way.
                            param_infoceuticalId.Value = "179"; param_si_id.Value = "936";
                            command.ExecuteNonQuery();
                            // Peace, infoceutical 180, goes onto SI_ID 663. That row is moved into
                            // the main report by the final statement of the method.
                            param_infoceuticalId.Value = "180"; param_si_id.Value = "663";
                            command.ExecuteNonQuery();
                            // EMF, infoceutical 181, goes onto SI_ID 91, the scan item renamed EMF
                            // at the top.
                            param_infoceuticalId.Value = "181"; param_si_id.Value = "91";
                            command.ExecuteNonQuery();
                        }
                        // As in the first batch, all pairs are committed together. If any update
                        // throws, none of them are kept.
                        transaction.Commit();
                    }
                    Console.Write(".");
                }
                catch (Exception e)
                {
                    // Within this method _errorFound is only ever set to true. One failed block
                    // therefore marks the whole run, however many blocks succeed after it.
                    Console.WriteLine(e.Message);
                    _errorFound = true;
                }

                // Remove the Love Scan Item
                sSQLq = "DELETE FROM ScanItems WHERE SI_ID = 175";
                // SI_ID 175 is deleted after the link batch. The Love infoceutical's link is
                // carried by SI_ID 936 instead. Deleting a row that is not there is not an error
                // in SQLite, so this delete and the next succeed with zero rows changed when
                // repeated.
                ExecuteNonQuery(sSQLq);

                // Remove the Blood Online 2 Scan Item
                sSQLq = "DELETE FROM ScanItems WHERE SI_ID = 4";
                // This plain DELETE removes only the ScanItems row for SI_ID 4. Other tables that
                // refer to 4 are not changed by this statement.
                ExecuteNonQuery(sSQLq);

                #region Add Scan Items for ER's
                // Report section 16 is written before items 900 to 918, which name it in
                // SI_ReportingSectionId. INSERT OR REPLACE lets a repeat run rewrite the row
                // instead of failing on an existing RS_Id key.
                sSQLq = "INSERT OR REPLACE INTO ReportSections (RS_Id, RS_name) VALUES (16, 'Choice Point')";
                ExecuteNonQuery(sSQLq);

                // Every translation with SI_ID 900 or above is cleared, for every LanguageId,
                // before the items are re-added. After this section the range holds only the
                // LanguageId 1 translations written below. ScanItems rows in that range are not
                // deleted; each one is replaced by its own INSERT OR REPLACE.
                sSQLq = "DELETE FROM ScanItemsTranslations WHERE SI_ID >= 900";
                ExecuteNonQuery(sSQLq);


                // Each string carries two statements: the ScanItems row and its LanguageId 1
                // translation. ExecuteNonQuery has to run every statement in its text for the
                // translation to be written. Items 900 to 918 share section 16, gender 0,
                // InfoceuticalId 0, IncludeInMainReport 1 and ScanGroup 12. SortOrder equals
                // SI_ID, so 900 lists first and 918 last.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (900,'1. Enquirer','mp2yL1J4qTEsaFs0i0v3sejJRj4kDggrqIes8Lle6Hg=',16,0,0,1,900,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (900, 1, '1. Enquirer');";                    
                ExecuteNonQuery(sSQLq);

                // The SI_Value literal is stored exactly as written. Nothing in this method reads
                // or transforms it, so any edit to the literal changes what lands in the table.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (901,'2. Creator','x3qTeTVhZ0H8UNy7hhVRbg==',16,0,0,1,901,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (901, 1, '2. Creator');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (902,'3. Endings','i1sOXotCTDnDCWYWUXrozQ==',16,0,0,1,902,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (902, 1, '3. Endings');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (903,'4. Forgiveness','1A72DqNX6HnLmS9qKlPRDhaC+XdMgUq0CJ3KjXlC1UQ=',16,0,0,1,903,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (903, 1, '4. Forgiveness');";
                ExecuteNonQuery(sSQLq);
                
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (904,'5. Ask Questions','Pk0L0GKubVns3wxzvSeXJWgP5LyEZCILzm2VRAUw5KM=',16,0,0,1,904,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (904, 1, '5. Ask Questions');";
                ExecuteNonQuery(sSQLq);
                
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (905,'6. Empathy','CspDl6k7+cJOAAsJOmLE0w==',16,0,0,1,905,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (905, 1, '6. Empathy');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (906,'7. Intuition','+xq299x3fkeVXqCG/uU2UYIWWDoniikswciDkqAWD3Y=',16,0,0,1,906,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (906, 1, '7. Intuition');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (907,'8. Signs','oqN3d4tb9DJmvWEH1ZQxGQ==',16,0,0,1,907,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (907, 1, '8. Signs');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (908,'9. Destiny','JnUs3pIZNRoZv1LGqrf35g==',16,0,0,1,908,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (908, 1, '9. Destiny');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (909,'10. Illusions','iKMQS8b/ckO/dzPs46ctJjIs54xIPrd8Nf3TQxttzLo=',16,0,0,1,909,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (909, 1, '10. Illusions');";
                ExecuteNonQuery(sSQLq);

                // The names sit inside single-quoted SQL literals. This works because none of them
                // contains an apostrophe. A new name with one would need it doubled, or a bound
                // parameter instead.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (910,'11. Understand Your World','oJb3rCj0M9YQgLDMIN1lmODeCJHtRC6n7gxHLxPFXRsQ8nDWZKUnZNe6F+Ev3vx0',16,0,0,1,910,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (910, 1, '11. Understand Your World');";
                ExecuteNonQuery(sSQLq);

                // 911 '12. Choice Point' and 918 'Choice Point' are separate scan items in section
                // 16, each with its own SI_Value and translation row.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (911,'12. Choice Point','uSSumB4Q7TZtTQ9bhmWeYhFPZD6cz9j35Op3PjFS/Fk=',16,0,0,1,911,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (911, 1, '12. Choice Point');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (912,'13. Humility','kWnWcLId8lbWF6cd1/tOmryED1Tm901plaoJa9Q+tus=',16,0,0,1,912,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (912, 1, '13. Humility');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (913,'14. Wake Up','81kpaNT+8u0LRIgVwpYxvQ==',16,0,0,1,913,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (913, 1, '14. Wake Up');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (914,'15. Define Your Purpose','BInYBYHTfUZBI3quFVgnLwrwVs3Cd2VoE1OY4MdFHEkEx5olcEHbPfx3f48G5aey',16,0,0,1,914,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (914, 1, '15. Define Your Purpose');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (915,'16. Align Your Purpose','hcSTQ9hch8njhQC0ArPVwSNKOvQe15GrTH5XETxIvBpm3IqXIn67Do/gBSdW7e4Q',16,0,0,1,915,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (915, 1, '16. Align Your Purpose');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (916,'17. Engage With Passion','1tF1j8PEScB5H9WdLX0T8JnrkLdu4cdCKt1gZAdbFhBy0ygtXKc8nkKkYKjYF2Zh',16,0,0,1,916,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (916, 1, '17. Engage With Passion');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (917,'18. Wisdom','xLC/+GIKTQ4xunqpIOe0Ng==',16,0,0,1,917,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (917, 1, '18. Wisdom');";
                ExecuteNonQuery(sSQLq);


                // 918 is the last item in section 16. Its SortOrder of 918 places it after the
                // numbered items 900 to 917.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (918,'Choice Point','uSSumB4Q7TZtTQ9bhmWeYm5vBOgaOhUy+a94teEfXeb8VumqgU08xUgz+wSZTEc+',16,0,0,1,918,12); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (918, 1, 'Choice Point');";
                ExecuteNonQuery(sSQLq);

                // Aluminium and Nuclear Radiation go into section 8 and ScanGroup 2 rather than 16
                // and 12. Their SortOrder values, 98 and 87, are not derived from their SI_IDs, so
                // they are placed among section 8's existing order. This method does not create
                // section 8.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (919,'Aluminium','xNSIrqzdIAd0Joq+TywIZgUVyjoRKWYmepfsTdCUAHs=',8,0,0,1,98,2); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (919, 1, 'Aluminium');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (920,'Nuclear Radiation','ojZAC+YODdBHYbn2SBfYKvUZOOgfeXBFMoJ6C8ubcVLls80zl5deotzOkmPdskcc',8,0,0,1,87,2); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (920, 1, 'Nuclear Radiation');";
                ExecuteNonQuery(sSQLq);

                // Section 17 is written before the items 930 to 936 that refer to it, in the same
                // order used for section 16.
                sSQLq = "INSERT OR REPLACE INTO ReportSections (RS_Id, RS_name) VALUES (17, 'Transformation')";
                ExecuteNonQuery(sSQLq);
                
                // Items 930 to 936 use section 17, ScanGroup 13 and a SortOrder equal to SI_ID.
                // All of them have InfoceuticalId 0 except 936.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (930,'Trustfulness','VqeaGjCmADMpKv10PdWorbnkTKcRb8lGSK2k0VM47z4=',17,0,0,1,930,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (930, 1, 'Trustfulness');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (931,'Will Power','Hc4I74gL8+ffKAzvDkV5E7HEUaV3Ysjd+KmVExxPOeA=',17,0,0,1,931,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (931, 1, 'Will Power');";
                ExecuteNonQuery(sSQLq);                

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (932,'Tolerance','kWxob8QON+CSlqtEq1anXGpr8lICntVAs8fd4Znla0s=',17,0,0,1,932,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (932, 1, 'Tolerance');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (933,'Charisma','tFlm0ku/CdI/W3AEBTEddCYM92WYdZ1oKS23oU89U5E=',17,0,0,1,933,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (933, 1, 'Charisma');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (934,'Honesty','dj00Xf3lPj1lh8taGbdYilQTalH7TzUvc+G/e+3Vf9k=',17,0,0,1,934,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (934, 1, 'Honesty');";
                ExecuteNonQuery(sSQLq);

                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (935,'Contentment','/1z2ANqFqRyWECHvnTfTcBA5twxSGXYpTrDt1A92UQ8=',17,0,0,1,935,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (935, 1, 'Contentment');";
                ExecuteNonQuery(sSQLq);

                // 936 Love is the only item in this group with a nonzero InfoceuticalId: 179, the
                // Love infoceutical inserted at the top. This is why the earlier link update aimed
                // at 936 is not needed on a database that lacked the row.
                sSQLq = "INSERT OR REPLACE INTO ScanItems (SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup) VALUES (936,'Love','akSiNobs1/OCxii3EVrgLbkonroTYiH4vEfUp6Uqu1o=',17,0,179,1,936,13); INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name) VALUES (936, 1, 'Love');";
                ExecuteNonQuery(sSQLq);
                #endregion

                #region ProVision 2.3.8
                // Add the ER help files 
                {
                    // id 376 is the first help-file Id this section owns. Both DELETE statements
                    // and both insert batches start from this one variable, so changing it shifts
                    // every Id written below.
                    int id = 376;

                    // Every HelpFileNames row with Id 376 or above is deleted before the range is
                    // rebuilt. Rows from an earlier run are removed, and so are any rows above
                    // 517, the last counter Id written here. Because id is an int, the
                    // concatenated SQL reads Id >= 376.
                    sSQLq = "DELETE FROM HelpFileNames WHERE Id >= " + id;
                    ExecuteNonQuery(sSQLq);

                    // HelpFiles is cleared over the same range, so its Ids stay aligned with
                    // HelpFileNames when both are rebuilt.
                    sSQLq = "DELETE FROM HelpFiles WHERE Id >= " + id;
                    ExecuteNonQuery(sSQLq);

                    // Remove Infoceutical Help Files
                    sSQLq = "DELETE FROM HelpFileNames WHERE Id = 149"; // Restore Filename
                    // Id 149 sits below the cleared range, so it is deleted on its own here. The
                    // batch writes it again with the filename CyteNorRestore.txt and SortOrder 1.
                    ExecuteNonQuery(sSQLq);

                    try
                    {
                        // Third batch: builds the HelpFileNames rows. Ids come from a running
                        // counter, so each insert's position decides its Id. Adding or removing a
                        // line shifts the Ids of every line after it and breaks the pairing with
                        // HelpFiles in the next batch.
                        SQLiteConnection cnn1 = new SQLiteConnection(databaseConnection);
                        cnn1.Open();

                        using (cnn1)
                        using (var transaction = cnn1.BeginTransaction())
                        {
                            using (SQLiteCommand command = cnn1.CreateCommand())
                            {
                                // docid starts at 376 and is incremented before every row except
                                // the first. ER.txt gets 376, ER01.txt gets 377, and by the same
                                // step ER70.txt gets 446.
                                int docid = id;

                                // Three positional placeholders, bound in the order the parameters
                                // are added below: Id, SortOrder and Filename.
                                command.CommandText =
                                "INSERT OR REPLACE INTO HelpFileNames (Id, SortOrder, Filename) VALUES (?, ?, ?)";

                                // param_id takes docid.ToString() on counter rows and the literal
                                // "149" on the Restore row. Both are text, stored under the Id
                                // column's affinity.
                                var param_id = command.CreateParameter();
                                command.Parameters.Add(param_id);

                                var param_sortOrder = command.CreateParameter();
                                command.Parameters.Add(param_sortOrder);

                                var param_HelpFileName = command.CreateParameter();
                                command.Parameters.Add(param_HelpFileName);

                                // SortOrder 10 groups the ER files. Later groups use 11 for the CP
                                // files, 7 for Aluminium and NuclearRadiation, 1 for the Restore
                                // file at 149, and 12 for the Chakra files.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // From here through NuclearRadiation.txt, each row is preceded by
                                // docid++. A row's Id is therefore 376 plus its position counted
                                // from zero, so ER01.txt at position 1 gets 377.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER01.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER02.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER03.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER04.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER05.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER06.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER07.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER08.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER09.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER10.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER11.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER12.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER13.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER14.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER15.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER16.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER17.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER18.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER19.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER20.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER21.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER22.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER23.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER24.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER25.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER26.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER27.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER28.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER29.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER30.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER31.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER32.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER33.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER34.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER35.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER36.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER37.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER38.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER39.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER40.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER41.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER42.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER43.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER44.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER45.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER46.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER47.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER48.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER49.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER50.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER51.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER52.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER53.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER54.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER55.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER56.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER57.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER58.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER59.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER60.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER61.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER62.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER63.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER64.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER65.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER66.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER67.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER68.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER69.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // ER70.txt is written at Id 446. Counting ER.txt, it is the 71st
                                // row of the ER group.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER70.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // The hologram files follow at 447. There are 42 of them, covering
                                // a subset of the ER numbers, and they end with ER70-Hologram.txt
                                // at 488.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER02-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER03-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER05-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER08-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER10-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER14-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER18-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER19-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER20-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER22-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER24-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER25-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER29-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER31-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER33-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER34-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER38-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER42-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER43-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER48-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER49-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER50-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER51-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER52-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER53-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER54-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER55-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER56-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER57-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER58-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER59-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER60-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER61-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER62-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER63-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER64-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER65-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER66-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER67-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER68-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER69-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // ER70-Hologram.txt closes the hologram run at Id 488.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "10"; param_HelpFileName.Value = "ER70-Hologram.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // CP.txt starts the SortOrder 11 group at Id 489. CP01.txt to
                                // CP18.txt follow at 490 to 507.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP01.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP02.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP03.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP04.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP05.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP06.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP07.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP08.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP09.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP10.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP11.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP12.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP13.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP14.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP15.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP16.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP17.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // CP18.txt lands on 507. With CP.txt, the group has 19 rows, the
                                // same count as the section 16 scan items 900 to 918.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "11"; param_HelpFileName.Value = "CP18.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // Aluminium.txt at 508 and NuclearRadiation.txt at 509 share
                                // SortOrder 7.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "7"; param_HelpFileName.Value = "Aluminium.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "7"; param_HelpFileName.Value = "NuclearRadiation.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // docid has just been raised to 510, but this row uses the literal
                                // Id 149 instead. That leaves 510 free, and the next row,
                                // Chakras.txt, takes it without another increment. Adding a
                                // docid++ between these two rows would shift every Chakra Id by
                                // one, out of step with HelpFiles, which follows the same pattern.
                                param_id.Value = "149"; param_sortOrder.Value = "1"; param_HelpFileName.Value = "CyteNorRestore.txt";
                                command.ExecuteNonQuery();

                                // Chakras.txt at 510 begins the SortOrder 12 group. Chakra01.txt
                                // to Chakra07.txt follow at 511 to 517.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakras.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra01.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra02.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra03.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra04.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra05.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra06.txt";
                                command.ExecuteNonQuery();

                                docid++;
                                // Chakra07.txt is the last row, at Id 517.
                                param_id.Value = docid.ToString(); param_sortOrder.Value = "12"; param_HelpFileName.Value = "Chakra07.txt";
                                command.ExecuteNonQuery();

                                // This final increment leaves docid at 518, which nothing reads.
                                // The next batch starts its own counter from id again.
                                docid++;
                            }
                            // All 143 rows of this batch are committed together: the 142 counter
                            // Ids from 376 to 517 plus the literal 149.
                            transaction.Commit();
                        }
                        Console.Write(".");
                    }
                    catch (Exception e)
                    {
                        // A failure here leaves HelpFileNames empty from 376 upward, because the
                        // deletes above were separate statements run before this transaction.
                        Console.WriteLine(e.Message);
                        _errorFound = true;
                    }

                    // Add Help Files translations

                    try
                    {
                        // Fourth batch: writes the HelpFiles rows for LanguageId 1 using the same
                        // counter walk as the previous batch. Each Id here names the HelpFileNames
                        // row written at the same position there. HelpFileId is set equal to Id on
                        // every row.
                        SQLiteConnection cnn1 = new SQLiteConnection(databaseConnection);
                        cnn1.Open();

                        using (cnn1)
                        using (var transaction = cnn1.BeginTransaction())
                        {
                            using (SQLiteCommand command = cnn1.CreateCommand())
                            {
                                // Restarting from id keeps the two counters in step: Overview
                                // takes 376 here, just as ER.txt did there.
                                int docid = id;

                                // Four placeholders, bound in order: Id, HelpFileId, LanguageId
                                // and the display name. INSERT OR REPLACE again lets a rerun
                                // overwrite rows that collide on a unique key, though the DELETE
                                // above has already emptied the range from 376.
                                command.CommandText =
                                "INSERT OR REPLACE INTO HelpFiles (Id, HelpFileId, LanguageId, HelpFileName) VALUES (?, ?, ?, ?)";

                                var param_id = command.CreateParameter();
                                command.Parameters.Add(param_id);

                                var param_helpFileId = command.CreateParameter();
                                // HelpFileId gets the same text as Id on every row, including
                                // "149" on the Restore row.
                                command.Parameters.Add(param_helpFileId);

                                var param_languageId = command.CreateParameter();
                                command.Parameters.Add(param_languageId);

                                var param_helpFileName = command.CreateParameter();
                                command.Parameters.Add(param_helpFileName);

                                // Overview pairs with ER.txt at 376. From the next row, the ER-1
                                // to ER-70 titles pair with ER01.txt to ER70.txt at 377 to 446.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Overview";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-1 (EI-1: Sensory cortex)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-2 (EI-1, EI-11: Large intestine)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-3 (EI-1, EI-5, EI-11: Bronchial) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-4 (EI-1: Fingers)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-5 (EI-2, EI-8: Myocardia (Cardiac muscles))";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-6 (EI-2: Lungs)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-7 (EI-2: Greater sciatic nerve)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-8 (EI-2, EI-5: Lumber Spine)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-9 (EI-2: Tailbone)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-10 (EI-3, EI-7, EI-11 :Jejunum (mid small intestine))";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-11 (EI-3 : Para Thyroid)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-12 (EI-3, EI-5 : Appendix)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-13 (EI-4: AV nodes)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-14 (EI-5, EI-9: Bladder)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-15 (EI-4: Midbrain)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-16 (EI3, EI4: Scapular)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-17 (EI-5, EI-7: Gall bladder)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-18 (EI-5: Cervical Spine)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-19 (EI-5: Thoracic Spine)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-20 (EI-6: Kidney)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-21 (EI-6: Pineal gland)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-22 (EI-6: Rectum)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-23 (EI-6: Atlas)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-24 (EI-6: Knee joint)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-25 (EI-7, EI-10, EI-11: Stomach)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-26 (EI-7: Brain - grey matter)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-27 (EI-7: Hip joint)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-28 (EI-7: Ankle joint)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-29 (EI-8: Liver)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-30 (EI-8: Diaphragm)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-31 (EI-8, EI-10: Eyes)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-32 (EI-8: Hypothalamus)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-33 (EI-3, EI-5, EI-9: Thyroid)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-34 (EI-9: Adrenals)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-35 (EI-9: Trigeminal nerve)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-36 (EI-9: Wrist)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-37 (EI-10: Heart)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-38 (EI-10: Larynx)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-39 (EI-10: Shoulder Joint)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-40 (EI-11: Para nasal sinus)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-41 (EI-11; Jaw/TMJ)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-42 (EI-12: Pancreas)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-43 (EI-12: Spleen)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-44 (EI-12: Tonsils)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-45 (EI-12: Groin lymph)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-46 (EI-1: Elbow joint)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-47 (EI-12: Toes)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-48 (EI-10: Pharynx)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-49 (EI-3: Skin)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-50 (EI-10: Ovaries)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-51 (EI-11: Testies)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-52 (EI-2: Coronary veins & arteries)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-53 (EI-8: Retina)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-54 (EI-2: Pericardium)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-55 (EI-4, EI-12: Uterus)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-56 (EI-5: Prostate)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-57 (EI-5, EI-11: Teeth)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-58 (EI-3: Duodenum)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-59 (EI-11: Oesophagus)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-60 (EI-1: Peritoneum (Abdominal lining))";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-61 (EI-3: Skull)	";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-62 (EI-7, EI-12: Stomach - Bile duct, Pancreatic duct) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-63 (EI-1: Cranial nerves)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-64 (EI-7: Pelvis) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-65 (EI-8: Feet) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-66 (EI-1: Bronchial mucosa)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-67 (EI-1: Shoulder and arm) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-68 (EI-3: Acoustic nerve) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-69 (EI-11: Breast) ";
                                command.ExecuteNonQuery();

                                docid++;
                                // ER-70 at 446 ends the first ER group and matches ER70.txt.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-70 (EI-10: Larynx mucosa)";
                                command.ExecuteNonQuery();

                                docid++;
                                // The second ER group starts at 447 and pairs by position with the
                                // hologram files: ER-2 with ER02-Hologram.txt, ER-3 with
                                // ER03-Hologram.txt, and so on. The ER numbers in this run are the
                                // same 42 numbers, in the same order, as the hologram filenames.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-2 (BSH: Large Intestine, Caecum, Appendix) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-3 (CCH: Bronchial)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-5 (CMH: Cardiac muscles)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-8 (CMH: Lumbar Spine) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-10 (BSH: Duodenum & Jejunum)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-14 (CCH: Bladder Mucosa & Bladder)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-18 (CMH: Cervical Spine) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-19 (CMH: Thoracic Spine) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-20 (BSH: Kidney Collecting Tubules) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-22 (BSH: Rectum & CCH Rectum mucosa)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-24 (CMH: Knee)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-25 (BSH: Stomach)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-29 (BSH: Liver) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-31 (CCH: Eye - Vitreous Body (Fluid)) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-33 (CCH: Thyroid excretory duct) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-34 (CMH: Adrenals)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-38 (CCH: Larynx Muscles) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-42 (CCH Pancreas A cells & B cells & BSH Pancreas)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-43 (CMH: Spleen)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-48 (BSH: Pharynx) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-49 (CBH: Corium Skin (Deep Inner Skin Layer)) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-50 (CMH: Ovaries)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-51 (CMH: Testicles) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-52 (CCH: Coronary veins & arteries)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-53 (CCH: Retina)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-54 (CBH: Pericardium)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-55 (BSH: Uterus, uterine Tube) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-56 (BSH: Prostate)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-57 (CMH, CCH: Teeth)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-58 (BSH: Duodenum(First Part of Small Intestine)) ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-59 (BSH: Oesophagus and Lungs Alveoli.)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-60 (BSH, CBH: Peritoneum (Abdomen lining), Pleura (Lung lining))";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-61 (CMH: Skull)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-62 (CCH: Stomach -Bile duct, Pancreatic duct)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-63 (CMH: Cranial nerves)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-64 (CMH: Pelvis, Pubic bone)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-65 (CMH: Feet)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-66 (CCH: Bronchial mucosa)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-67 (CMH: Shoulder and arm)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-68 (BSH: Acoustic nerve)";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-69 (CBH: Brest) ";
                                command.ExecuteNonQuery();

                                docid++;
                                // ER-70 at 488 closes the second group and matches
                                // ER70-Hologram.txt.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "ER-70 (CCH: Larynx mucosa) ";
                                command.ExecuteNonQuery();

                                docid++;
                                // Life Purpose takes 489, the Id of CP.txt. The numbered titles
                                // that follow pair with CP01.txt to CP18.txt at 490 to 507 and
                                // follow the numbered SI_Name values of scan items 900 to 917.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Life Purpose";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "1. Enquirer";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "2. Creator";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "3. Endings";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "4. Forgiveness";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "5. Ask Questions";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "6. Empathy";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "7. Intuition ";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "8. Signs";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "9. Destiny";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "10. Illusion";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "11. Understand Your World";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "12. Choice Point";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "13. Humility";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "14. Wake Up";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "15. Define Your Purpose";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "16. Align Your Purpose";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "17. Engage With Passion";
                                command.ExecuteNonQuery();

                                docid++;
                                // 18. Wisdom lands on 507 and matches CP18.txt.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "18. Wisdom";
                                command.ExecuteNonQuery();


                                docid++;
                                // Aluminium at 508 and Nuclear Radiation at 509 match the two
                                // SortOrder 7 filenames.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Aluminium";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Nuclear Radiation";
                                command.ExecuteNonQuery();

                                // Restore
                                docid++;
                                // As in the previous batch, docid is raised to 510 and then left
                                // unused for this row. This row takes the literal Id 149 to pair
                                // with CyteNorRestore.txt, and the next row takes 510.
                                param_id.Value = "149"; param_helpFileId.Value = "149"; param_languageId.Value = "1"; param_helpFileName.Value = "CyteNor Restore";
                                command.ExecuteNonQuery();

                                // Transformation Overview at 510 opens the last run. Its seven
                                // titles from 511 to 517 are the SI_Name values of scan items 930
                                // to 936.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Transformation Overview";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Trustfulness";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Will Power";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Tolerance";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Charisma";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Honesty";
                                command.ExecuteNonQuery();

                                docid++;
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Contentment";
                                command.ExecuteNonQuery();

                                docid++;
                                // Love at 517 is the last HelpFiles row, with the same Id as
                                // Chakra07.txt.
                                param_id.Value = docid.ToString(); param_helpFileId.Value = docid.ToString(); param_languageId.Value = "1"; param_helpFileName.Value = "Love";
                                command.ExecuteNonQuery();

                                // docid ends at 518 without being read, as in the previous batch.
                                docid++;
                            }
                            // Commits the 143 HelpFiles rows as one unit. If this batch fails
                            // after the previous one committed, HelpFileNames holds Ids 376 to 517
                            // with no HelpFiles rows for them.
                            transaction.Commit();
                        }
                        Console.Write(".");
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e.Message);
                        _errorFound = true;
                    }
                }

                {
                    // Update Scan Item sortOrder so the Scan positions are as required
                    int i = 64;
                    // i starts at 64 and rises by one per call. The seven scan items get SortOrder
                    // 64 to 70 in this order: 179, 177, 173, 171, 174, 178, 176. Reordering the
                    // calls reorders the items. The last i++ leaves 71, which is never used.
                    UpdateScanItemSortOrder(179, i);
                    i++;
                    UpdateScanItemSortOrder(177, i);
                    i++;
                    UpdateScanItemSortOrder(173, i);
                    i++;
                    // 171, renamed Tumismooth at the top, gets 67 here, the fourth position in the
                    // run.
                    UpdateScanItemSortOrder(171, i);
                    i++;
                    UpdateScanItemSortOrder(174, i);
                    i++;
                    UpdateScanItemSortOrder(178, i);
                    i++;
                    // 176 gets 70, the last position in this run.
                    UpdateScanItemSortOrder(176, i);
                    i++;

                    // Add ERInfoceuticalidto the ScanItem Table
                    sSQLq = "ALTER TABLE ScanItems ADD COLUMN ERInfoceuticalId INT;";
                    // The column is added here because only the ER batch below writes it. SQLite
                    // rejects adding a column that already exists, so on a repeat run this
                    // statement fails. Whether the method continues then depends on
                    // ExecuteNonQuery, as with the ALTERs at the top.
                    ExecuteNonQuery(sSQLq);

                    // Every row is reset to NULL before the batch runs. Scan items not listed
                    // below end with no ER link, and links left by an earlier run are dropped
                    // before being written again.
                    sSQLq = "UPDATE [ScanItems] SET ERInfoceuticalId = NULL";
                    ExecuteNonQuery(sSQLq);

                    try
                    {
                        // Fifth batch: fills ERInfoceuticalId, a link kept separately from the
                        // InfoceuticalId set earlier, for the ER infoceuticals 101 to 170 only.
                        SQLiteConnection cnn1 = new SQLiteConnection(databaseConnection);
                        cnn1.Open();

                        using (cnn1)
                        using (var transaction = cnn1.BeginTransaction())
                        {
                            using (SQLiteCommand command = cnn1.CreateCommand())
                            {
                                // The parameter order matches the InfoceuticalId batch: the value
                                // first, then SI_ID for the WHERE clause. ERInfoceuticalId was
                                // declared INT, so SQLite's integer affinity stores the string
                                // values as integers.
                                command.CommandText =
                                "UPDATE [ScanItems] SET ERInfoceuticalId = ? WHERE SI_ID = ?";

                                var param_infoceuticalId = command.CreateParameter();
                                command.Parameters.Add(param_infoceuticalId);

                                var param_si_id = command.CreateParameter();
                                command.Parameters.Add(param_si_id);

                                // Where a pair also appears in the InfoceuticalId batch, the scan
                                // item gets the same id in both columns. For example, SI_ID 249
                                // holds 101 in each.
                                param_infoceuticalId.Value = "101"; param_si_id.Value = "249";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "102"; param_si_id.Value = "618";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "103"; param_si_id.Value = "641";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "104"; param_si_id.Value = "648";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "105"; param_si_id.Value = "627";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "106"; param_si_id.Value = "287";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "107"; param_si_id.Value = "653";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "108"; param_si_id.Value = "652";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "109"; param_si_id.Value = "656";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "110"; param_si_id.Value = "620";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "111"; param_si_id.Value = "299";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "112"; param_si_id.Value = "308";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "113"; param_si_id.Value = "283";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "114"; param_si_id.Value = "357";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "115"; param_si_id.Value = "311";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "116"; param_si_id.Value = "654";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "117"; param_si_id.Value = "390";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "118"; param_si_id.Value = "625";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "119"; param_si_id.Value = "657";
                                command.ExecuteNonQuery();
                                // 120 goes to SI_ID 17, a pair with no counterpart in the
                                // InfoceuticalId batch. The same holds below for 137 on SI_ID 11,
                                // 142 on 20, 143 on 19, 149 on 15, 165 on 32 and 168 on 9.
                                param_infoceuticalId.Value = "120"; param_si_id.Value = "17";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "121"; param_si_id.Value = "403";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "122"; param_si_id.Value = "399";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "123"; param_si_id.Value = "646";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "124"; param_si_id.Value = "651";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "125"; param_si_id.Value = "478";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "126"; param_si_id.Value = "426";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "127"; param_si_id.Value = "649";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "128"; param_si_id.Value = "645";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "129"; param_si_id.Value = "437";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "130"; param_si_id.Value = "441";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "131"; param_si_id.Value = "632";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "132"; param_si_id.Value = "432";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "133"; param_si_id.Value = "633";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "134"; param_si_id.Value = "629";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "135"; param_si_id.Value = "456";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "136"; param_si_id.Value = "659";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "137"; param_si_id.Value = "11";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "138"; param_si_id.Value = "635";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "139"; param_si_id.Value = "655";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "140"; param_si_id.Value = "270";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "141"; param_si_id.Value = "650";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "142"; param_si_id.Value = "20";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "143"; param_si_id.Value = "19";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "144"; param_si_id.Value = "352";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "145"; param_si_id.Value = "513";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "146"; param_si_id.Value = "647";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "147"; param_si_id.Value = "658";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "148"; param_si_id.Value = "467";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "149"; param_si_id.Value = "15";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "150"; param_si_id.Value = "623";
                                command.ExecuteNonQuery();
                                // SI_ID 623 again receives 150 and then 151. After Commit its
                                // ERInfoceuticalId is 151, the same as its InfoceuticalId.
                                param_infoceuticalId.Value = "151"; param_si_id.Value = "623";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "152"; param_si_id.Value = "282";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "153"; param_si_id.Value = "435";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "154"; param_si_id.Value = "277";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "155"; param_si_id.Value = "342";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "156"; param_si_id.Value = "366";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "157"; param_si_id.Value = "622";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "158"; param_si_id.Value = "413";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "159"; param_si_id.Value = "644";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "160"; param_si_id.Value = "418";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "161"; param_si_id.Value = "624";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "162"; param_si_id.Value = "643";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "163"; param_si_id.Value = "639";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "164"; param_si_id.Value = "630";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "165"; param_si_id.Value = "32";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "166"; param_si_id.Value = "642";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "167"; param_si_id.Value = "626";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "168"; param_si_id.Value = "9";
                                command.ExecuteNonQuery();
                                param_infoceuticalId.Value = "169"; param_si_id.Value = "621";
                                command.ExecuteNonQuery();
                                // 170 is the last pair. Infoceuticals 171 to 181 get no
                                // ERInfoceuticalId, so their scan items keep the NULL written by
                                // the reset above.
                                param_infoceuticalId.Value = "170"; param_si_id.Value = "636";
                                command.ExecuteNonQuery();
                            }
                            // The 70 updates commit together. If any of them throws, the rollback
                            // leaves the column as the reset above wrote it.
                            transaction.Commit();
                        }
                        Console.Write(".");
                    }
                    catch (Exception e)
                    {
                        // This is the last batch. After it, only the Peace update runs before the
                        // method returns.
                        Console.WriteLine(e.Message);
                        _errorFound = true;
                    }

                    // Include Peace in the main report and update its sortorder
                    sSQLq = "UPDATE ScanItems SET IncludeInMainReport = 1, SortOrder = 937 WHERE SI_ID = 663";
                    // SortOrder 937 is one past the 936 given to Love, so Peace on SI_ID 663 sorts
                    // directly after it. IncludeInMainReport 1 matches the flag set on every scan
                    // item inserted above.
                    ExecuteNonQuery(sSQLq);

                }
                #endregion

                #endregion  // ProVision 2.3 Database Changes
            }
            catch (Exception) { }
        }
    }
}
