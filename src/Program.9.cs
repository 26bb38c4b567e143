/*
 * Upgrades a SQLite database in place by inserting and updating rows in help-file, scan-item,
 * report-section and system-info tables through the partial class's shared ExecuteNonQuery and
 * ExecuteScalar helpers. Most writers build SQL text by concatenating numbers and passing string
 * values through SqlEscape. Several catch every exception, set the shared _errorFound flag and
 * print the error only when _debug is on. UpdateLicenceExpiry adds a Modules column to SystemInfo
 * when its probe comes back empty, builds a '+'-joined string of three dates, and stores it
 * encrypted with a key derived from the database serial number or, failing that, the C: volume
 * serial.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SQLite;
using System.Security.Cryptography;
using System.IO;

namespace ProVisionUpgrade
{
    partial class Program
    {
        /// <summary>
        /// Doubles every single quote so the value can sit inside a '...' SQL literal, for example
        /// O'Brien becomes O''Brien. A null input returns null, which string concatenation then
        /// renders as nothing, giving an empty '' literal.
        /// </summary>
        static string SqlEscape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Inserts a HelpFileNames row only when no row with that Id is found. The existence check
        /// and the insert are separate statements. Any exception sets _errorFound and is printed
        /// only in debug mode.
        /// </summary>
        static void AddIndividualHelpFileToDB(int idCount, int sortOrder, string helpFilename)
        {
            try
            {
                // HelpFileEntryExists returns false when its own query fails, so in that case the
                // insert is still attempted.
                if (!HelpFileEntryExists(idCount))
                {
                    string sqlStatement = "INSERT INTO HelpFileNames (Id, SortOrder, Filename) VALUES (" + idCount + ", " + sortOrder + ", '" + SqlEscape(helpFilename) + "')";
                    ExecuteNonQuery(sqlStatement);
                }
            }
            catch (Exception err)
            {
                _errorFound = true;
                if (_debug)
                {
                    Console.WriteLine("ERROR: " + err.ToString());
                }
            }
        }

        /// <summary>
        /// Stores the title with idCount used for both Id and HelpFileId and LanguageId fixed at 1,
        /// so idCount 3 gives VALUES (3, 3, 1, 'title').
        /// </summary>
        static void AddIndividualHelpFileTitleToDB(int idCount, string helpFileTitle)
        {
            try
            {

                if (!HelpFileTitleEntryExists(idCount))
                {
                    string sqlStatement = "INSERT INTO HelpFiles (Id, HelpFileId, LanguageId, HelpFileName) VALUES (" + idCount + ", " + idCount + ", 1, '" + SqlEscape(helpFileTitle) + "')";
                    ExecuteNonQuery(sqlStatement);
                }
            }
            catch (Exception err)
            {
                _errorFound = true;
                if (_debug)
                {
                    Console.WriteLine("ERROR: " + err.ToString());
                }
            }
        }

        /// <summary>
        /// The scalar result is cast to string, and only string.Empty counts as "no row". A null
        /// result is not equal to string.Empty, so it counts as existing. A non-string result makes
        /// the cast throw, and that, like any query failure, returns false.
        /// </summary>
        static bool HelpFileEntryExists(int id)
        {
            try
            {
                string sqlStatement = "SELECT Id FROM HelpFileNames WHERE Id = " + id + " limit 1";
                if ((string)ExecuteScalar(sqlStatement) == string.Empty)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Same test as HelpFileEntryExists, but against the HelpFiles table that
        /// AddIndividualHelpFileTitleToDB writes.
        /// </summary>
        static bool HelpFileTitleEntryExists(int id)
        {
            try
            {
                string sqlStatement = "SELECT Id FROM HelpFiles WHERE Id = " + id + " limit 1";
                if ((string)ExecuteScalar(sqlStatement) == string.Empty)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }


        /// <summary>
        /// Inserts fifteen fixed items, each as a ScanItems row plus a language 1 translation. All
        /// use reporting section 9, gender 0, InfoceuticalId 0, main-report flag 1 and group 1.
        /// Nothing checks whether the ids already exist. All pairs share one try block, so an
        /// exception stops the remaining pairs but leaves the ones already run.
        /// </summary>
        static void AddMusculoskeletalScanItems()
        {
            //Add the extra musculoskeletal scan items

                try
                {
                    // Both counters advance after each pair, so the items take ids 645 through 659
                    // and sort orders 160 through 174 in the order listed.
                    int scanId = 645;
                    int order = 160;

                    // Two INSERTs separated by a semicolon go to a single ExecuteNonQuery call.
                    // The translation row reuses scanId so both tables share the id.
                    string sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Ankle Joints', 'qVPM3rI8tn7gvxCYm7mqVLUJMaapIWI19O9qRdg5tg0=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Ankle Joints');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Back of Neck', 'jEeB+3sbGKay1wQGDYmbcuDQ0KOYt61Zo6OT31Ulzb8=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Back of Neck');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Elbows', 'dCz1Qilr0/eTFfjskgaz+bO/H1wQf/N9XmK7/24ixDU=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Elbows');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Finger Joints and Thumb', 'sKX7SLxobqiPZnPoFDWAEI3D3LDW1CKXD9Awj7F2frQ=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Finger Joints and Thumb');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Hip/Groin', 'lMnJB5v2IUcbJ4mCR0OciQAzU85VNKJSbNRxmn2OWSs=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Hip/Groin');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Jaw', 'N9O2l5GKc8tG7Q2z+CbNN5ZWQ83pSt82oPDSyAv+8+8=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Jaw');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Knee Joints', '3O40Ox7JPa96VA9lIHYgCkJnEGrzMwAqKygIzu4aHR8=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Knee Joints');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Lower Back', '9OmWbaiUg6/uirUFxR/akbCBnCbk0jIsoQfim3clD2M=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Lower Back');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Sciatic Nerve', 'O+CgvYQW6Z6lUaEYcojkEtXG+yDj6WHqQsraBoC9Mkk=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Sciatic Nerve');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Shoulder Blades', 'PZbj24bnX6RE2FQaSzmaxjj1T8IZtO0E0vLeaQDMs6U=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Shoulder Blades');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Shoulder Joints', 'TdZtppFYJuxJ79v/ZX9n0WK/kngovKtUZYhFOguXUhA=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Shoulder Joints');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Tailbone', 'V/eZfKOsR27olvv2oq0Z2MsksoJbcZ+cV/CjeIj1ucg=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Tailbone');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Thoracic', 'bUe3hJKQKmVPUa2BgUy1sSua+Tu6JEabt2gvrHwaCT0=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Thoracic');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Toe Joints and Big Toe', 'zMJr2H4UNMmml3NNMiwkSaqnt9hHvR1lRqZBsCY0wro=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Toe Joints and Big Toe');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + scanId + ", 'Wrists', '4Hh7vGeQixbOT3KJ05OSJxrYDO5/CJZA2zcPJB69Kdg=', 9, 0, 0, 1, " + order + @", 1);
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + scanId + ", 1, 'Wrists');";
                    ExecuteNonQuery(sqlStatement);
                    scanId++;
                    order++;

                    // The progress dot is written only when all fifteen pairs ran without an
                    // exception.
                    Console.Write(".");
                }
                catch (Exception err)
                {
                    _errorFound = true;
                    if (_debug)
                    {
                        Console.WriteLine("ERROR: " + err.ToString());
                    }
                }
        }


        /// <summary>
        /// Adds report section 13 first, then points the ten ScanItems with SI_ID 594 to 603
        /// inclusive at it. Both steps share one try block, so if the section insert throws, the
        /// reassignment is skipped.
        /// </summary>
        static void UpdateMatrixRegulators()
        {
            try
            {
                 string sqlStatement = "INSERT INTO ReportSections (RS_Id, RS_name) VALUES (13, 'MiHealth')";
                ExecuteNonQuery(sqlStatement);
                sqlStatement = "UPDATE ScanItems SET SI_ReportingSectionId = 13 WHERE SI_ID >= 594 AND SI_ID <= 603";
                ExecuteNonQuery(sqlStatement);
            }
            catch (Exception err)
            {
                _errorFound = true;
                if (_debug)
                {
                    Console.WriteLine("ERROR: " + err.ToString());
                }
            }
        }

        /// <summary>
        /// Removes every scan item with SI_ID 5000 or above from both tables. Errors are ignored
        /// without setting _errorFound. If the first delete throws, the translations delete does
        /// not run.
        /// </summary>
        static void DeletemiHealthTestScanItems()
        {

                //Delete the miHealth test ScanItems
            try
            {
                string sqlStatement = "DELETE FROM ScanItems WHERE SI_ID >= 5000";
                ExecuteNonQuery(sqlStatement);
                sqlStatement = "DELETE FROM ScanItemsTranslations WHERE SI_ID >= 5000";
                ExecuteNonQuery(sqlStatement);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Plain insert of an item and its language 1 translation, with gender and InfoceuticalId
        /// fixed at 0. reportSection, scanGroup and includeInMainReport are pasted in without
        /// quotes or escaping, so they must already be SQL numeric text such as "9". Any failure is
        /// swallowed silently.
        /// </summary>
        static void AddScanItemToDB(int id, string scanName, string value, string reportSection, string scanGroup, string includeInMainReport, int sortOrder)
        {
            try
            {
                string sqlStatement = @"INSERT INTO ScanItems(SI_ID, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + id + ", '" + SqlEscape(scanName) + "', '" + SqlEscape(value) + "', " + reportSection + @", 0, 0, " + includeInMainReport + ", " + sortOrder + ", " + scanGroup + @");
                    INSERT INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + id + ", 1, '" + SqlEscape(scanName) + "');";
                ExecuteNonQuery(sqlStatement);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Upsert form that also writes SI_TestOrder, gender and InfoceuticalId. INSERT OR REPLACE
        /// replaces an existing item row. The DELETE then drops every translation for the id in any
        /// language before the single language 1 row is inserted, so running it twice leaves one
        /// translation rather than two. Failures are always printed with the item name, even
        /// outside debug mode, and set _errorFound.
        /// </summary>
        static void AddScanItemToDB(int id, int testOrder, string scanName, string value, string reportSection, int genderId, int infoceuticalId, string scanGroup, string includeInMainReport, int sortOrder)
        {
            try
            {
                string sqlStatement = @"INSERT OR REPLACE INTO ScanItems(SI_ID, SI_TestOrder, SI_Name, SI_Value, SI_ReportingSectionId, SI_Gender, InfoceuticalId, IncludeInMainReport, SortOrder, ScanGroup)
                    VALUES (" + id + "," + testOrder + ", '" + SqlEscape(scanName) + "', '" + SqlEscape(value) + "', " + reportSection + "," + genderId + ", " + infoceuticalId + ", " + includeInMainReport + ", " + sortOrder + ", " + scanGroup + @");
                    DELETE FROM ScanItemsTranslations WHERE SI_ID = " + id + @";
                    INSERT OR REPLACE INTO ScanItemsTranslations(SI_ID, LanguageId, SI_Name)
                    VALUES (" + id + ", 1, '" + SqlEscape(scanName) + "');";
                ExecuteNonQuery(sqlStatement);
            }
            catch(Exception err)
            {
                Console.WriteLine("ERROR: unable to add following item: " + scanName + err.ToString());
                _errorFound = true;
            }
        }

        /// <summary>
        /// The Modules value is created only when the first probe returns an empty string. Its date
        /// source depends on whether a Modules table exists. It is encrypted only when reEncrypt
        /// ends up true. Errors here never set _errorFound.
        /// </summary>
        static void UpdateLicenceExpiry()
        {
            //Update the expiry date for previous (old) ProVision licences 

            try
            {
                // The separator and the default string give the three-part shape date+date+date.
                // The default uses the same fallback date that ValidateDate returns.
                string e = "+";
                string expiryDateString = "2000-01-01" + e + "2000-01-01" + e + "2000-01-01";
                bool reEncrypt = false;

                if (_debug) { Console.Write("\r\n"); }

                //Check if modules column exists in already in SystemInfo table, create if not, and write value
                string sqlStatement = "SELECT Modules FROM SystemInfo LIMIT 1;";
                // An empty-string result is taken to mean the column is not there yet. Any other
                // result goes to the final else and leaves the database unchanged.
                if ((string)ExecuteScalar(sqlStatement) == string.Empty)
                {
                    sqlStatement = "ALTER TABLE SystemInfo ADD COLUMN Modules NVARCHAR(200);";
                    ExecuteNonQuery(sqlStatement);

                    //Check if the Modules table exists, then take the dates from it or from SystemInfo
                    sqlStatement = "SELECT name FROM sqlite_master WHERE type='table' AND name='Modules';";
                    // sqlite_master returns the table's name only when a table called Modules
                    // exists. That case takes three per-module dates. Otherwise a single date
                    // comes from SystemInfo.
                    if (ExecuteScalar(sqlStatement).ToString() == "Modules")
                    {
                        sqlStatement = "SELECT Modules FROM SystemInfo LIMIT 1;";
                        // This re-reads the column just added. Only an empty-string result builds
                        // and writes dates. Anything else sets reEncrypt to false and nothing is
                        // written.
                        if ((string)ExecuteScalar(sqlStatement) == string.Empty)
                        {
                            if (_debug) { Console.WriteLine("Modules table exists"); }
                            if (_debug) { Console.WriteLine("Modules column empty, creating date..."); }
                            // Module1ExpDate, Module2ExpDate and Module3ExpDate are read in that
                            // order, and each goes through ValidateDate. If only the second value
                            // fails to parse, the middle part becomes the fallback date while the
                            // other two keep their stored text.
                            expiryDateString = ValidateDate(GetDateFromDbAsString("SELECT Module" + 1 + "ExpDate FROM Modules LIMIT 1")) + e + ValidateDate(GetDateFromDbAsString("SELECT Module" + 2 + "ExpDate FROM Modules LIMIT 1")) + e + ValidateDate(GetDateFromDbAsString("SELECT Module" + 3 + "ExpDate FROM Modules LIMIT 1"));
                            if (_debug) { Console.WriteLine("Module expiry string from Modules table: " + expiryDateString); }
                            reEncrypt = true;
                        }
                        else
                        {
                            if (_debug) { Console.WriteLine("Modules column value exists, skipping date creation"); }
                            reEncrypt = false;
                        }
                    }
                    else
                    {
                        if (_debug) { Console.WriteLine("Modules table doesn't exist"); }
                        // The one SystemInfo expiry date is repeated three times so the string
                        // keeps the same three-part shape as the Modules-table case.
                        string expireDateFromDb = ValidateDate(GetDateFromDbAsString("SELECT expiryDate FROM SystemInfo LIMIT 1"));
                        expiryDateString = expireDateFromDb + e + expireDateFromDb + e + expireDateFromDb;
                        if (_debug) { Console.WriteLine("Module expiry string from SystemInfo table: " + expiryDateString); }
                        reEncrypt = true;
                    }


                    if (reEncrypt)
                    {
                        if (_debug) { Console.WriteLine("Encrypting and writing date to Modules column"); }

                        // The database serial is the key source. GetSerialNumberFromDb returns an
                        // empty string both for a NULL serial and on failure, so either case falls
                        // back to the volume serial.
                        string sn = GetSerialNumberFromDb();
                        if (_debug) { Console.WriteLine("Db serial: " + sn); }
                        if (sn == string.Empty) { sn = GetVolumeSerial(); if (_debug) { Console.WriteLine("Volume serial: " + sn); } }
                        // EncryptString returns string.Empty on failure, and the UPDATE then
                        // writes that empty value. Base64 output contains no single quote, so the
                        // literal is safe to concatenate without SqlEscape. The UPDATE has no
                        // WHERE clause, so every SystemInfo row gets the value.
                        string modulesString = EncryptString(expiryDateString, sn);
                        sqlStatement = "UPDATE SystemInfo SET Modules = '" + modulesString + "';";
                        ExecuteNonQuery(sqlStatement);

                        if (_debug) { Console.WriteLine("Encrypted Date: " + modulesString); }
                        // With three 10-character dates the plaintext is 32 characters. That is 64
                        // UTF-16 bytes, which padding takes to 80 bytes, so the Base64 length
                        // printed here is 108.
                        if (_debug) { Console.WriteLine("Length: " + modulesString.Length); }
                    }
                }
                else
                {
                    if (_debug) { Console.WriteLine("Modules column value exists, skipping date creation"); }
                }
            }
            catch (Exception err)
            {
                // Unlike the scan-item writers, this handler does not set _errorFound, and the
                // error is visible only in debug mode.
                if (_debug) { Console.WriteLine("ERROR: " + err.ToString()); }
            }
        }

        /// <summary>
        /// Returns the input text unchanged, not reformatted, whenever DateTime.TryParse accepts it
        /// under the current culture. Otherwise it returns the fixed fallback. A null input fails
        /// TryParse and also gets the fallback.
        /// </summary>
        static string ValidateDate(string inputDate)
        {
            try
            {
                DateTime dt;
                if (DateTime.TryParse(inputDate, out dt))
                {
                    return inputDate;
                }
                else 
                {
                    return "2000-01-01";
                }
            }
            catch
            {
                return "2000-01-01";
            }
        }
        /// <summary>
        /// The CASE turns a NULL serialNumber into an empty string so ToString has a value. Any
        /// exception, including a null scalar reaching ToString, also gives an empty string.
        /// </summary>
        static string GetSerialNumberFromDb()
        {
            try
            {
                string sqlStatement = "SELECT (CASE WHEN serialNumber ISNULL THEN '' ELSE serialNumber END) AS serialNumber FROM SystemInfo LIMIT 1";
                return ExecuteScalar(sqlStatement).ToString();
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// Queries the C:\ root and uses only the serial out-parameter. The label and file-system
        /// buffers are 256 characters, and their capacity is passed as the buffer length. The
        /// call's return value is not checked, so serNum simply stays 0 if it is not filled. Any
        /// exception returns an empty string.
        /// </summary>
        static string GetVolumeSerial()
        {
            // get the label and serial number
            try
            {
                uint serNum = 0;
                uint maxCompLen = 0;
                StringBuilder VolLabel = new StringBuilder(256);
                uint VolFlags = 0;
                StringBuilder FSName = new StringBuilder(256);
                GetVolumeInformation(@"C:\", VolLabel, (uint)VolLabel.Capacity, ref serNum, ref maxCompLen, ref VolFlags, FSName, (uint)FSName.Capacity);
                // A zero serial, for example after a failed volume query, is replaced with a fixed
                // value so the key is never built from "0". The result is "BRIRAVAN" followed by
                // the number in decimal.
                if (serNum == 0) { serNum = 541254485; }
                return "BRIRAVAN" + serNum.ToString();
            }
            catch { return ""; }
        }

        /// <summary>
        /// The plaintext is encoded as UTF-16. The salt is the ASCII text of the serial's length,
        /// so a 17-character serial gives the salt "17". Key and IV come from the same
        /// PasswordDeriveBytes stream: 32 key bytes first, then 16 IV bytes. Decrypting needs the
        /// same serial, salt and read order. A null serial throws at serial.Length and yields
        /// string.Empty.
        /// </summary>
        static string EncryptString(string inputText, string serial)
        {
            try
            {
                // RijndaelManaged defaults apply here: a 128-bit block, CBC mode and PKCS7
                // padding. The 32-byte key makes it a 256-bit key.
                RijndaelManaged myRijndael = new RijndaelManaged();
                byte[] plainText = System.Text.Encoding.Unicode.GetBytes(inputText);
                byte[] Salt = System.Text.Encoding.ASCII.GetBytes(serial.Length.ToString());
                PasswordDeriveBytes secretKey = new PasswordDeriveBytes(serial, Salt);

                //Creates a symmetric encryptor object. 
                ICryptoTransform encryptor = myRijndael.CreateEncryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));

                MemoryStream memoryStream = new MemoryStream();
                CryptoStream cryptoStream = new CryptoStream(memoryStream, encryptor, CryptoStreamMode.Write);
                cryptoStream.Write(plainText, 0, plainText.Length);
                // FlushFinalBlock writes the padded last block. Reading the memory stream before
                // this call would miss the final block. When the input is already block-aligned,
                // padding adds a whole extra 16-byte block.
                cryptoStream.FlushFinalBlock();
                // The bytes are copied out before either stream is closed. The result is returned
                // as Base64 so it can be stored as text.
                byte[] cipherBytes = memoryStream.ToArray();
                memoryStream.Close();
                cryptoStream.Close();
                string cipherText = Convert.ToBase64String(cipherBytes);

                return cipherText;

            }
            catch (Exception err)
            {
                if (_debug) { Console.WriteLine(err.ToString()); }
                // On any failure the error is printed only in debug mode, and the caller receives
                // an empty string rather than an exception.
                return string.Empty;
            }

        }

    }
}
