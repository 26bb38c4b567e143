/*
 * Applies a fixed set of database schema and reference-data changes for one upgrade step, as a
 * single static method of the partial Program class. It mixes single statements passed to the
 * shared ExecuteNonQuery helper with blocks that open their own SQLiteConnection on
 * databaseConnection and reuse one positional-parameter command inside a transaction. The steps
 * must run in this order, because later inserts and updates target tables and columns created
 * earlier in the same method. Any exception stops the remaining steps, prints the error and sets
 * _errorFound, and transactions already committed stay in the database.
 */
using Microsoft.Win32;
using System;
using System.Data.SQLite;
using IWshRuntimeLibrary;

namespace ProVisionUpgrade {
    partial class Program {

        /// <summary>
        /// Runs every step inside one try block, so the first statement that throws skips all later
        /// ones. Work finished before the failure is not undone, because each block below commits
        /// its own transaction separately. Nothing is returned, and callers learn of a failure only
        /// through _errorFound.
        /// </summary>
        public static void ProVision4DbChanges()
        {
            try
            {
                // Species is created without IF NOT EXISTS. If the table already exists, this
                // statement throws and control goes straight to the catch block, so none of the
                // later steps run.
                String sql = "CREATE TABLE Species(Id INTEGER PRIMARY KEY ASC, Species NVARCHAR(20));";
                ExecuteNonQuery(sql);
                // Two statements in one string. The new column gets default 1 for existing rows,
                // and the UPDATE then sets 1 on any row where the column is still NULL. Every
                // client therefore ends up pointing at Species row 1, which the first transaction
                // below inserts as Human.
                sql = "ALTER TABLE Clients ADD COLUMN CS_Species INT DEFAULT 1; UPDATE Clients SET CS_Species = 1 WHERE CS_Species IS NULL";
                ExecuteNonQuery(sql);

                // Id is declared INT rather than INTEGER, so it is not SQLite's rowid alias, and
                // the insert block below supplies every Id explicitly. ParentId links a child row
                // to a category row in the same table, with 0 marking a top-level category.
                sql = "CREATE TABLE miHealthFunctions(Id INT PRIMARY KEY ASC, ParentId INT, Name NVARCHAR(100), LanguageResource INT, Included BOOLEAN, PermissionId INT, miHealthAppId INT);";
                ExecuteNonQuery(sql);
                // Existing infoceuticals get miHealthAppId 0 from the default. The loop after the
                // functions block then overwrites the value for infoceuticalId 101 to 170.
                sql = "ALTER TABLE Infoceuticals ADD COLUMN miHealthAppId INT DEFAULT 0";
                ExecuteNonQuery(sql);
                // Adds the flag that the second transaction below switches on for a fixed list of
                // scan items. The column must exist before that UPDATE runs, or the command fails.
                sql = "ALTER TABLE ScanItems ADD COLUMN IncludeInAnimalReport BOOLEAN DEFAULT 0;";
                ExecuteNonQuery(sql);
                // Resets the new flag to 0 on every scan item before the selected ids are switched
                // on. After this method, only the SI_ID values listed in freqIds carry 1.
                sql = "UPDATE ScanItems SET IncludeInAnimalReport = 0";
                ExecuteNonQuery(sql);

                // A dedicated connection that the next three transactions share. It is closed
                // explicitly after the last of them, not through a using block.
                System.Data.SQLite.SQLiteConnection scanDbTransactionConn = new System.Data.SQLite.SQLiteConnection(databaseConnection);
                scanDbTransactionConn.Open();
                // Disposing the transaction without reaching Commit rolls back the inserts. A
                // failure inside this block therefore leaves Species empty, while the schema
                // changes made above remain.
                using (System.Data.Common.DbTransaction scanDbTransaction = scanDbTransactionConn.BeginTransaction())
                {
                    using (System.Data.SQLite.SQLiteCommand scanDbCommand = scanDbTransactionConn.CreateCommand())
                    {
                        // The two ? placeholders are positional, so values bind in the order the
                        // parameters are added below, and idParam must be added before
                        // speciesParam. INSERT OR REPLACE overwrites any row with the same Id
                        // instead of failing on a duplicate key.
                        scanDbCommand.CommandText = "INSERT OR REPLACE INTO [Species] (Id, Species) VALUES (?, ?)";
                        System.Data.Common.DbParameter idParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(idParam);
                        System.Data.Common.DbParameter speciesParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(speciesParam);

                        // One command and its parameter objects are reused, and each row only
                        // reassigns Value before executing. The ids are passed as text, and the
                        // INTEGER PRIMARY KEY column converts text such as "1" to the integer 1.
                        idParam.Value = "1";
                        speciesParam.Value = "Human";
                        scanDbCommand.ExecuteNonQuery();
                        idParam.Value = "2";
                        speciesParam.Value = "Horse";
                        scanDbCommand.ExecuteNonQuery();
                        idParam.Value = "3";
                        speciesParam.Value = "Dog";
                        scanDbCommand.ExecuteNonQuery();
                        idParam.Value = "4";
                        speciesParam.Value = "Cat";
                        scanDbCommand.ExecuteNonQuery();
                        idParam.Value = "5";
                        speciesParam.Value = "Cow";
                        scanDbCommand.ExecuteNonQuery();
                    }

                    // Committing here makes the five species rows, Ids 1 to 5, permanent before
                    // any scan-item flags are changed.
                    scanDbTransaction.Commit();
                }

                // Writes a progress dot to the console without a newline.
                Console.Write(".");

                // A second, independent transaction on the same open connection. It commits or
                // rolls back separately from the Species inserts.
                using (System.Data.Common.DbTransaction scanDbTransaction = scanDbTransactionConn.BeginTransaction())
                {
                    using (System.Data.SQLite.SQLiteCommand scanDbCommand = scanDbTransactionConn.CreateCommand())
                    {
                        // Only rows whose SI_ID matches an entry in freqIds are switched on. An id
                        // with no matching row updates nothing and raises no error.
                        scanDbCommand.CommandText = "UPDATE ScanItems SET IncludeInAnimalReport = 1 WHERE SI_ID = ?";
                        System.Data.Common.DbParameter idParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(idParam);

                        // The list runs 1 to 157 without gaps, then 162 to 170, 590 to 593 and
                        // four single ids. Ids 158 to 161 are left out, so they keep the 0 set
                        // above.
                        int[] freqIds = new int[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18, 19, 20, 21, 22, 23, 24, 25, 26, 27, 28, 29, 30, 31, 32, 33, 34, 35, 36, 37, 38, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 65, 66, 67, 68, 69, 70, 71, 72, 73, 74, 75, 76, 77, 78, 79, 80, 81, 82, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98, 99, 100, 101, 102, 103, 104, 105, 106, 107, 108, 109, 110, 111, 112, 113, 114, 115, 116, 117, 118, 119, 120, 121, 122, 123, 124, 125, 126, 127, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 162, 163, 164, 165, 166, 167, 168, 169, 170, 590, 591, 592, 593, 663, 919, 920, 936 };

                        // Executes the one prepared UPDATE once per id inside the transaction, so
                        // all the flags commit together or not at all.
                        for (int j = 0; j < freqIds.Length; j++)
                        {
                            idParam.Value = freqIds[j].ToString();
                            scanDbCommand.ExecuteNonQuery();
                        }
                    }

                    scanDbTransaction.Commit();
                }

                // Starting value for the LanguageResource column of the function rows. It
                // increments once per inserted row, in step with the row Id.
                int customFunctionId = 2000;

                // The third transaction on the shared connection. It inserts the whole category
                // and child hierarchy of function rows in one commit.
                using (System.Data.Common.DbTransaction scanDbTransaction = scanDbTransactionConn.BeginTransaction())
                {
                    using (System.Data.SQLite.SQLiteCommand scanDbCommand = scanDbTransactionConn.CreateCommand())
                    {
                        // Seven positional placeholders. The parameters are added below in exactly
                        // the column order listed here, and changing either order would write
                        // values into the wrong columns.
                        scanDbCommand.CommandText = "INSERT OR REPLACE INTO [miHealthFunctions] (Id, ParentId, Name, LanguageResource, Included, PermissionId, miHealthAppId) VALUES (?, ?, ?, ?, ?, ?, ?)";
                        System.Data.Common.DbParameter idParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(idParam);
                        System.Data.Common.DbParameter parentIdParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(parentIdParam);
                        System.Data.Common.DbParameter nameParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(nameParam);
                        System.Data.Common.DbParameter languageResourceParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(languageResourceParam);
                        System.Data.Common.DbParameter includedParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(includedParam);
                        System.Data.Common.DbParameter permissionIdParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(permissionIdParam);
                        System.Data.Common.DbParameter miHealthAppIdParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(miHealthAppIdParam);

                        // myRowId remembers the Id of the current category row, so the child rows
                        // that follow it can use that Id as their ParentId.
                        int myRowId;
                        // x is the next Id to assign. It starts at 1 and is post-incremented once
                        // per row, so Ids are consecutive across all categories with no gaps.
                        int x = 1;

                        //Categories

                        myRowId = x;
                        // Every category row gets ParentId 0, Included 0, PermissionId 0 and
                        // miHealthAppId 0, plus the next LanguageResource from the shared counter.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        // The name is the miHealthFolder enum member's identifier as returned by
                        // Enum.GetName, not a literal. Renaming that member changes the stored
                        // Name.
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Physical);
                        // x and customFunctionId both advance once per row, starting from 1 and
                        // 2000. Every row therefore ends up with LanguageResource equal to Id plus
                        // 1999; the Physical row, for example, is Id 1 with 2000.
                        languageResourceParam.Value = customFunctionId++;
                        // Included and PermissionId are bound as text such as "0" and "497", while
                        // Id and ParentId are bound as int. The INT and BOOLEAN column affinities
                        // store the text values as integers.
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        //physical category
                        scanDbCommand.ExecuteNonQuery();

                        // ParentId is set only on the first child of each category. Parameter
                        // values persist between executions, so every following child reuses the
                        // same ParentId until the next category block resets it to 0. A child
                        // inserted before this assignment would get ParentId 0.
                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "Physical rejuvenation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "497";
                        miHealthAppIdParam.Value = "2";
                        scanDbCommand.ExecuteNonQuery();

                        // Each child sets Id, Name, LanguageResource, Included, PermissionId and
                        // miHealthAppId every time. Any of these left unset would carry over the
                        // previous row's value.
                        idParam.Value = x++;
                        nameParam.Value = "Chronic balance";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "498";
                        miHealthAppIdParam.Value = "3";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Acute balance";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "499";
                        miHealthAppIdParam.Value = "4";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Muscles";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "500";
                        miHealthAppIdParam.Value = "5";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Joints";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "501";
                        miHealthAppIdParam.Value = "6";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Nerve";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "502";
                        miHealthAppIdParam.Value = "7";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Bone";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "503";
                        miHealthAppIdParam.Value = "8";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Biocell";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "504";
                        miHealthAppIdParam.Value = "9";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "After Sport";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "505";
                        miHealthAppIdParam.Value = "10";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "MyoFascial";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "506";
                        miHealthAppIdParam.Value = "263";
                        scanDbCommand.ExecuteNonQuery();

                        //Energy

                        myRowId = x;
                        // After the ten Physical children, which take Ids 2 to 11, this Energy
                        // category row gets Id 12 and LanguageResource 2011. Its eight children
                        // take Ids 13 to 20.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Energy);
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        scanDbCommand.ExecuteNonQuery();

                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "Recharge";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "507";
                        miHealthAppIdParam.Value = "11";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Energy";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "508";
                        miHealthAppIdParam.Value = "12";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Matrix carrier";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "509";
                        miHealthAppIdParam.Value = "13";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Female";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "510";
                        miHealthAppIdParam.Value = "15";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Male";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "511";
                        miHealthAppIdParam.Value = "14";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Energy Align";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "512";
                        miHealthAppIdParam.Value = "16";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "General rejuvenation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "532";
                        miHealthAppIdParam.Value = "52";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Chinese Cycle";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "104";
                        miHealthAppIdParam.Value = "1";
                        scanDbCommand.ExecuteNonQuery();

                        //Mind

                        myRowId = x;
                        // The Mind category row gets Id 21, and its seven children take Ids 22 to
                        // 28.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Mind);
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        scanDbCommand.ExecuteNonQuery();

                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "ESR";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "513";
                        miHealthAppIdParam.Value = "28";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Peace";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "514";
                        miHealthAppIdParam.Value = "30";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Mental Clarity";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "515";
                        miHealthAppIdParam.Value = "31";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        // Sleep appears again under Wellbeing with the same miHealthAppId 22 but a
                        // different Id and PermissionId. Rows are keyed by Id, so repeated names,
                        // like the two Love rows, are allowed.
                        nameParam.Value = "Sleep";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "516";
                        miHealthAppIdParam.Value = "22";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Liberator";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "517";
                        miHealthAppIdParam.Value = "36";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Chill";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "544";
                        miHealthAppIdParam.Value = "158";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Love";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "545";
                        miHealthAppIdParam.Value = "49";
                        scanDbCommand.ExecuteNonQuery();

                        //Protection

                        myRowId = x;
                        // The Protection category row gets Id 29, and its eight children take Ids
                        // 30 to 37.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Protection);
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        scanDbCommand.ExecuteNonQuery();

                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "Microwave Radiation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "518";
                        miHealthAppIdParam.Value = "99";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Far Infrared Radition";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "519";
                        miHealthAppIdParam.Value = "90";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Computer Radiation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "520";
                        miHealthAppIdParam.Value = "86";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Cell Phone Radiation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "521";
                        miHealthAppIdParam.Value = "84";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Radio Radiation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "522";
                        miHealthAppIdParam.Value = "106";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Nuclear Radiation";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "523";
                        miHealthAppIdParam.Value = "3";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "EMF";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "524";
                        miHealthAppIdParam.Value = "38";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Air Travel";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "546";
                        miHealthAppIdParam.Value = "41";
                        scanDbCommand.ExecuteNonQuery();

                        //transformations

                        myRowId = x;
                        // The Transformations category row gets Id 38. Its eight children take Ids
                        // 39 to 46, and the last child carries the same name as the category.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Transformations);
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        scanDbCommand.ExecuteNonQuery();

                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "Love";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "525";
                        miHealthAppIdParam.Value = "49";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Contentment";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "526";
                        miHealthAppIdParam.Value = "48";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Honesty";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "527";
                        miHealthAppIdParam.Value = "47";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Charisma";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "528";
                        miHealthAppIdParam.Value = "46";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Tolerance";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "529";
                        miHealthAppIdParam.Value = "45";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Will Power";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "530";
                        miHealthAppIdParam.Value = "44";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Trust";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "531";
                        miHealthAppIdParam.Value = "43";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Transformations";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "106";
                        miHealthAppIdParam.Value = "5";
                        scanDbCommand.ExecuteNonQuery();


                        //Wellbeing

                        myRowId = x;
                        // The Wellbeing category row gets Id 47, and its eleven children take Ids
                        // 48 to 58. The table therefore ends with 58 rows holding LanguageResource
                        // values 2000 to 2057.
                        parentIdParam.Value = 0;
                        idParam.Value = x++;
                        nameParam.Value = Enum.GetName(typeof(miHealthFolder), miHealthFolder.Wellbeing);
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "0";
                        miHealthAppIdParam.Value = "0";
                        scanDbCommand.ExecuteNonQuery();

                        parentIdParam.Value = myRowId;
                        idParam.Value = x++;
                        nameParam.Value = "Immune ETs";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "533";
                        miHealthAppIdParam.Value = "39";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "CFI";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "534";
                        miHealthAppIdParam.Value = "40";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Food";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "535";
                        miHealthAppIdParam.Value = "42";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Digestion";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "536";
                        miHealthAppIdParam.Value = "18";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Head";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "1";
                        permissionIdParam.Value = "537";
                        miHealthAppIdParam.Value = "19";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Skin";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "538";
                        miHealthAppIdParam.Value = "20";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Memory";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "539";
                        miHealthAppIdParam.Value = "21";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Sleep";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "540";
                        miHealthAppIdParam.Value = "22";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Anti Aging";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "541";
                        miHealthAppIdParam.Value = "23";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Hearing";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "542";
                        miHealthAppIdParam.Value = "24";
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = x++;
                        nameParam.Value = "Fat";
                        languageResourceParam.Value = customFunctionId++;
                        includedParam.Value = "0";
                        permissionIdParam.Value = "543";
                        miHealthAppIdParam.Value = "25";
                        scanDbCommand.ExecuteNonQuery();
                    }

                    // All 58 function rows commit in this one transaction; if any insert throws,
                    // none of them are kept.
                    scanDbTransaction.Commit();
                }

                // Ends the shared connection. Each of the remaining blocks opens its own
                // connection.
                scanDbTransactionConn.Close();

                System.Data.SQLite.SQLiteConnection connMiHealthInfoceuticalIds = new System.Data.SQLite.SQLiteConnection(databaseConnection);
                connMiHealthInfoceuticalIds.Open();
                // The connection is wrapped in a using together with the transaction, so both are
                // disposed when the block ends. The transaction rolls back if Commit was not
                // reached.
                using (connMiHealthInfoceuticalIds)
                using (System.Data.Common.DbTransaction transaction = connMiHealthInfoceuticalIds.BeginTransaction())
                {
                    using (System.Data.SQLite.SQLiteCommand command = connMiHealthInfoceuticalIds.CreateCommand())
                    {
                        // Writes the miHealthAppId column that was added to Infoceuticals earlier
                        // in this method. An infoceuticalId with no matching row updates nothing.
                        command.CommandText = "UPDATE Infoceuticals SET miHealthAppId = ? WHERE infoceuticalId = ?";
                        System.Data.Common.DbParameter appIdParam = command.CreateParameter();
                        command.Parameters.Add(appIdParam);
                        System.Data.Common.DbParameter infoceuticalIdParam = command.CreateParameter();
                        command.Parameters.Add(infoceuticalIdParam);

                        // The loop covers infoceuticalId 101 to 170 inclusive, which is 70 ids,
                        // and appNumbers holds exactly 70 values. If the range grew without the
                        // array, appNumbers[ai] would throw IndexOutOfRangeException.
                        int firstInfoceuticalId = 101;
                        int lastInfoceuticalId = 170;
                        // Values are taken by position, not by lookup. Id 101 gets 204 and id 159
                        // gets 262; the array then skips 263 and 264, so id 160 gets 265. 274 is
                        // also skipped, so id 169 gets 275 and id 170 gets 276.
                        int[] appNumbers = new int[] { 204, 205, 206, 207, 208, 209, 210, 211, 212, 213, 214, 215, 216, 217, 218, 219, 220, 221, 222, 223, 224, 225, 226, 227, 228, 229, 230, 231, 232, 233, 234, 235, 236, 237, 238, 239, 240, 241, 242, 243, 244, 245, 246, 247, 248, 249, 250, 251, 252, 253, 254, 255, 256, 257, 258, 259, 260, 261, 262, 265, 266, 267, 268, 269, 270, 271, 272, 273, 275, 276 };
                        int ai = 0;
                        for (int i = firstInfoceuticalId; i <= lastInfoceuticalId; i++)
                        {
                            appIdParam.Value = appNumbers[ai].ToString();
                            infoceuticalIdParam.Value = i.ToString();
                            command.ExecuteNonQuery();
                            // ai advances in lockstep with i, so it always equals i minus
                            // firstInfoceuticalId.
                            ai++;
                        }
                    }

                    transaction.Commit();
                }
                // Id is assigned by AUTOINCREMENT. New rows default to UploadedToPortal 0 and
                // RemoteScanId -1 unless the insert gives other values.
                sql = "CREATE TABLE miHealthFunctionsIssued(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, miHealthPID VARCHAR(50), PermissionId INT, IssuedDate DATETIME, ExpiryDate DATETIME, UploadedToPortal BOOLEAN DEFAULT 0, RemoteScanId INT DEFAULT -1, ClientEmailAddress NVARCHAR(255));";
                ExecuteNonQuery(sql);

                // Adds an AccessToken column to SystemInfo. Existing rows get NULL, because no
                // default is given.
                sql = "ALTER TABLE SystemInfo ADD COLUMN AccessToken NVARCHAR(50);";
                ExecuteNonQuery(sql);

                // Creates two tables in one call. The second has a CustomCycleIssuedId column but
                // no declared foreign key, so any link between its rows and the first table is
                // kept only by the code that writes them.
                sql = @"CREATE TABLE miHealthCustomCyclesIssued(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, miHealthPID VARCHAR(50), Name NVARCHAR(100), IssuedDate DATETIME, ExpiryDate DATETIME, InternalElectrodes BOOLEAN DEFAULT 0, ExternalElectrodes BOOLEAN DEFAULT 0, PadElectrodes BOOLEAN DEFAULT 0, Pause BOOLEAN DEFAULT 0, UploadedToPortal BOOLEAN DEFAULT 0, RemoteScanId INT DEFAULT -1, ClientEmailAddress NVARCHAR(255)); 
                        CREATE TABLE miHealthCustomCycleAppIssued(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, CustomCycleIssuedId INTEGER, AppId INTEGER, DurationSeconds INTEGER, UploadedToPortal BOOLEAN DEFAULT 0, RemoteScanId INT DEFAULT -1, ClientEmailAddress NVARCHAR(255));";
                ExecuteNonQuery(sql);


                // The unique index on Name makes a second plain INSERT with the same Name fail.
                // Each config name can therefore appear at most once.
                sql = @"CREATE TABLE miHealthConfigValue(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, Name VARCHAR(255), Value INTEGER);
                        CREATE UNIQUE INDEX IDX_miHealthConfigValue ON miHealthConfigValue (Name);";
                ExecuteNonQuery(sql);

                // Another progress dot, written after the new tables exist and before the
                // scan-item and help-file data is added.
                Console.Write(".");
                // Changes SI_Gender on scan item 621 only; no other row is touched.
                sql = "UPDATE ScanItems SET SI_Gender = 2 WHERE SI_ID = 621";
                ExecuteNonQuery(sql);
                // Adds scan items 800 to 803 through the shared helper, with the new SI_ID as the
                // first argument. The seventh argument is 1, 62, 63 and 0 respectively, and 62 and
                // 63 are the infoceuticalIds that the inserts below name Day and Night.
                AddScanItemToDB(800, 4, "Grounding", "d2m3n5O5swnQR1M+N3q0mTADwPUlVxO0gesSwuJJ5pg=", "1", 0, 1, "1", "1", 1);
                AddScanItemToDB(801, 4, "Day", "ai0djgA6Idw2ZAqKx97KtCGujVgihWGY6+Wr1Ml+ixQ=", "1", 0, 62, "1", "1", 1);
                AddScanItemToDB(802, 4, "Night", "LEJo6HGUS6ZYSaz8qigkId9i16E7r+1RmrWLdhSjwN8=", "1", 0, 63, "1", "1", 1);
                AddScanItemToDB(803, 4, "Blue Light", "p/USYSBMNhI0zyZgXcOZdA==", "8", 0, 0, "2", "1", 87);

                // INSERT OR REPLACE lists only three columns. A replaced row therefore loses any
                // other values it had, and those columns, including the miHealthAppId column added
                // above, fall back to their defaults.
                sql = "INSERT OR REPLACE INTO [Infoceuticals] (infoceuticalId, infoceuticalName, useWithCaution) VALUES (62, 'Day', 0)";
                ExecuteNonQuery(sql);
                sql = "INSERT OR REPLACE INTO [Infoceuticals] (infoceuticalId, infoceuticalName, useWithCaution) VALUES (63, 'Night', 0)";
                ExecuteNonQuery(sql);

                // Each help-file call is paired with a title call that uses the same first
                // argument, 518 to 522 here. The second argument is 1 for the first four files and
                // 7 for EMF.
                AddIndividualHelpFileToDB(518, 1, "Grounding.txt");
                AddIndividualHelpFileTitleToDB(518, "Grounding");
                AddIndividualHelpFileToDB(519, 1, "Day.txt");
                AddIndividualHelpFileTitleToDB(519, "Day");
                AddIndividualHelpFileToDB(520, 1, "Night.txt");
                AddIndividualHelpFileTitleToDB(520, "Night");
                AddIndividualHelpFileToDB(521, 1, "BlueLight.txt");
                AddIndividualHelpFileTitleToDB(521, "Blue Light");
                AddIndividualHelpFileToDB(522, 7, "EMF.txt");
                AddIndividualHelpFileTitleToDB(522, "EMF");

                // A separate connection for the wellness tables. It is closed explicitly after its
                // transaction.
                System.Data.SQLite.SQLiteConnection connWellnessRating = new System.Data.SQLite.SQLiteConnection(databaseConnection);

                connWellnessRating.Open();
                using (System.Data.SQLite.SQLiteCommand command = connWellnessRating.CreateCommand())
                {
                    // BodySystem is kept if it already exists, but WellnessRating is dropped and
                    // recreated, so any rating rows stored before this runs are removed. This
                    // command runs outside any transaction, so the drop stays even if the inserts
                    // below fail.
                    command.CommandText = "CREATE TABLE IF NOT EXISTS BodySystem(Id INTEGER PRIMARY KEY NOT NULL, Name NVARCHAR(200), LanguageResource INT); DROP TABLE IF EXISTS WellnessRating; CREATE TABLE IF NOT EXISTS WellnessRating(Id INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL, BodySystemId INT, ClientId INT, Gender INT, DOB DATETIME, CreatedDate DATETIME, Rating INT, Severity INT, MainIssue NVARCHAR(500));";
                    command.ExecuteNonQuery();
                }

                // LanguageResource values for body systems start at 2100, above 2057, the last
                // value used by the function rows.
                int wellnessRatingLangResId = 2100;
                using (System.Data.Common.DbTransaction scanDbTransaction = connWellnessRating.BeginTransaction())
                {
                    using (System.Data.SQLite.SQLiteCommand scanDbCommand = connWellnessRating.CreateCommand())
                    {
                        // INSERT OR REPLACE lets this block run over an existing BodySystem table
                        // without duplicate-key errors, replacing rows 1 to 13.
                        scanDbCommand.CommandText = "INSERT OR REPLACE INTO [BodySystem] (Id, Name, LanguageResource) VALUES (?, ?, ?)";
                        System.Data.Common.DbParameter idParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(idParam);
                        System.Data.Common.DbParameter nameParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(nameParam);
                        System.Data.Common.DbParameter langResIdParam = scanDbCommand.CreateParameter();
                        scanDbCommand.Parameters.Add(langResIdParam);

                        // bodySystemId and wellnessRatingLangResId both step by one per row, so
                        // LanguageResource is Id plus 2099. For example, Cardiovascular system is
                        // Id 1 with 2100, and Urinary system is Id 13 with 2112.
                        int bodySystemId = 1;

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Cardiovascular system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Digestive system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Endocrine system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Immune system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Lymphatic system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Muscular system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Nervous system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Psychological/Emotional";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Reproductive system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Respiratory system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Skeletal system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Skin, hair, nails";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();

                        idParam.Value = bodySystemId++;
                        nameParam.Value = "Urinary system";
                        langResIdParam.Value = wellnessRatingLangResId++;
                        scanDbCommand.ExecuteNonQuery();
                    }

                    // The thirteen body-system rows commit together; a failure before this line
                    // leaves the BodySystem table unchanged.
                    scanDbTransaction.Commit();
                }

                connWellnessRating.Close();

                // Clears IncludeInMainReport on scan items 558 to 573 inclusive, at most 16 rows.
                // This method does not create that column.
                sql = "UPDATE ScanItems SET IncludeInMainReport = 0 WHERE SI_ID >= 558 AND SI_ID <= 573";
                ExecuteNonQuery(sql);

                // Runs after all the schema and data steps above. Any exception it throws is
                // handled by the same catch, and earlier committed work stays.
                AddRemoteScan();

                // Keeps Updated to a single row: the table is created if needed, emptied, then
                // given one row. That row holds the current local time, formatted with
                // dateTimeFormat and embedded in the SQL as a quoted string.
                sql = "CREATE TABLE IF NOT EXISTS Updated(LastUpdated DATETIME); DELETE FROM Updated; INSERT INTO Updated (LastUpdated) VALUES ( '" + DateTime.Now.ToString(dateTimeFormat) + "')";
                ExecuteNonQuery(sql);

                // Deletes every stored scan result that refers to scan item 4.
                sql = "DELETE FROM ScanResults WHERE SR_ScanItemId = 4";
                ExecuteNonQuery(sql);
            }
            catch (System.Exception e)
            {
                // e.ToString() prints the exception type, message and stack trace.
                Console.WriteLine("ERROR: " + e.ToString());
                // Failure is reported only through this flag, because the method returns normally
                // either way.
                _errorFound = true;
            }
        }

    }
}
