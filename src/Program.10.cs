/*
 * Holds the upgrade program's shared static settings: registry key paths, install folders, version
 * strings, a database connection string and an error flag. It also holds the routines that rewrite
 * stored values in a SQLite database. UpdateScanNumbers defines the columns of a static in-memory
 * table and fills it through repeated AddNewScanNumber calls. It then opens the connection named
 * by databaseConnection and replays every row, in the order added, as a parameterized UPDATE
 * inside one transaction. UpdateInfoceuticalName builds a single UPDATE text with the new name
 * quoted inline and passes it to ExecuteNonQuery. A failure in the scan update is printed and
 * raises _errorFound, while failures in AddNewScanNumber and UpdateInfoceuticalName are discarded.
 */
using System;
using System.Data;
using System.IO.Compression;
using System.ComponentModel;
using System.Net.Security;
using System.Data.SQLite;
using Microsoft.Win32;


namespace ProVisionUpgrade
{
    internal partial class Program
    {
        /// <summary>
        /// Connection string handed to SQLiteConnection by UpdateScanNumbers. It starts empty, so
        /// it has to be assigned before that method runs.
        /// </summary>
        private static string databaseConnection = String.Empty;
        private static string _installDIR = String.Empty;
        private static string _installDIRFiles = String.Empty;
        /// <summary>
        /// Raised by UpdateScanNumbers when any step inside its try block throws. Nothing shown
        /// here sets it back to false, so once raised it stays raised for the rest of the run.
        /// </summary>
        private static bool _errorFound = false;

        //Software Versions
        private static string _regKey = "SOFTWARE\\BRIRAVAN Health\\BRIRAVAN ProVision";
        private static string _softwareVersion = "4.2";
        private static string _softwareShortcutVersion = "4.2";

        //Old Software Locations
        private static string _regKeyPV3 = "SOFTWARE\\BRIRAVAN Health\\BRIRAVAN ProVision3";
        private static string _installDIRPV3Florida = String.Empty;

        //Files
        private static string _configFilePath = String.Empty;
        private static string _configFileText = String.Empty;

        //Animal
        private static string _regKeyANIMAL = "SOFTWARE\\BRIRAVAN Health\\BRIRAVAN ProVision Animal";

        /// <summary>
        /// Static, so rows accumulate here across every AddNewScanNumber call, and
        /// UpdateScanNumbers both defines this table's columns and reads it back. Its columns are
        /// added inside UpdateScanNumbers, so a second call in the same process tries to add an
        /// "Id" column that already exists. That throws before any database work and lands in that
        /// method's catch.
        /// </summary>
        private static System.Data.DataTable _dtNewScanNumbers = new System.Data.DataTable();


        /// <summary>
        /// Scratch row used only by AddNewScanNumber. Each call replaces it, so afterwards it
        /// refers to the row added last.
        /// </summary>
        private static System.Data.DataRow _row;
        private static bool _debug = false;
        private static bool _defaultInstallDIR = false;

        //URL
        private static String _termsURL = "www.vendor.example/pv-terms";

        /// <summary>
        /// Custom format with zero-padded fields running from year down to second and a 24-hour HH.
        /// Two strings in this format therefore sort in time order when compared as plain text.
        /// </summary>
        private static string dateTimeFormat = "yyyy-MM-dd HH:mm:ss";

        //Skip Windows Check
        private static bool _skipWindowsVersionCheck = false;

        //Main Guide Folders
        public enum miHealthFolder
        {
            /// <summary>
            /// Members start at 1, so default(miHealthFolder), which is 0, matches no named folder
            /// and can be told apart from a real choice.
            /// </summary>
            Physical = 1,
            Energy = 2,
            Mind = 3,
            Protection = 4,
            Transformations = 5,
            Wellbeing = 6,
        }

        /// <summary>
        /// Writes a fixed list of Id/Value pairs into ScanItems.SI_Value, matched on SI_ID. Needs
        /// databaseConnection set beforehand. Every exception, such as a connection that cannot
        /// open, is printed and sets _errorFound, so the upgrade reports an error.
        /// </summary>
        private static void UpdateScanNumbers()
        {
            try
            {
                //Add Columns
                System.Data.DataColumn dColumn;

                // The columns must exist before any AddNewScanNumber call. NewRow shapes each row
                // from the columns present at that moment, and setting "Id" or "Value" on a row
                // without those columns throws. AddNewScanNumber would swallow that error, leaving
                // the table empty and the update loop with nothing to write.
                dColumn = new System.Data.DataColumn();
                dColumn.DataType = System.Type.GetType("System.Int32");
                dColumn.ColumnName = "Id";
                dColumn.AutoIncrement = false;
                dColumn.ReadOnly = false;
                // Unique is false, so the same Id may be added more than once. Both rows are then
                // written, in list order, and the value added later is the one left in the
                // database.
                dColumn.Unique = false;
                _dtNewScanNumbers.Columns.Add(dColumn);

                dColumn = new System.Data.DataColumn();
                // Value is held and later bound as plain text. No length or format check is made
                // on the strings passed below, so each is written exactly as given.
                dColumn.DataType = System.Type.GetType("System.String");
                dColumn.ColumnName = "Value";
                dColumn.AutoIncrement = false;
                dColumn.ReadOnly = false;
                dColumn.Unique = false;
                _dtNewScanNumbers.Columns.Add(dColumn);

                // Each call appends one row in the order written here. Ids need not be contiguous,
                // and any SI_ID not in this list is left unchanged in ScanItems.
                AddNewScanNumber(1, "i8MTU29F/1CblB/VxwHtTyHnbm+FD93k19DFLnhFC9g=");
                AddNewScanNumber(2, "4UneStAyhcr9a08YUPIn2bhykqQlu5S4kkLVY52lCZI=");
                AddNewScanNumber(3, "rQUlzSqpNDM2sMN8UCpngPyWRwf4Da1pfYv2PDJZhfw=");
                AddNewScanNumber(4, "ykF/ssafwGlHN3MD3yuOC5Tlpb0k2jX/PacJ6FnZpEk=");
                AddNewScanNumber(5, "Rc87yatQzsn4ewyyvpL1GUJjCoU/gPUFe028Mil8YzQ=");
                AddNewScanNumber(6, "zZV19pAQt0YqglH/fNG3q6X1kw+51FADfSvCapTFYkM=");
                AddNewScanNumber(7, "/jBzhJY4AVDeMl62wvIbpB+Na9jpIRLEcWsYXb4j6vQ=");
                AddNewScanNumber(8, "YWJoOufLy3jAlnxGohYaMnCmvwd7AJMJFS9/MQj34oA=");
                AddNewScanNumber(9, "glxFU29JpHQAnQen8wZlVyKOhXFySvDc0+vZD9OiKRc=");
                AddNewScanNumber(10, "r+2LyqaP6AmsPqdBjWE512Nml9rAyzXr3mm5JALlKc0=");
                AddNewScanNumber(11, "Chy2V/l3WanHM9xc+VFykrh+HQ1OqML6zhsfZL5YLAI=");
                AddNewScanNumber(12, "tqckC8TkCgVxZSCGEmslEv/pSqhY0APV7aiv2C7gHYU=");
                AddNewScanNumber(13, "qzYetdLin6n20W7//NOIhXMJF1PQSggVuIG5KBL/xnU=");
                AddNewScanNumber(14, "H3HM5ion/u+dbO0WANrSUAjA4jG31KbMrw5lrdIq3js=");
                AddNewScanNumber(15, "CuOeoZAF/5QEoCOghZ2RvEZ1brF+91TlJvIa62X6sK4=");
                AddNewScanNumber(16, "LLczyGRFSEZBLy9+kfmUAT5XYj1Ki+pkjZNVXB8cuyg=");
                AddNewScanNumber(17, "YsvVWT5kRTHvzMhVA/SLEE0Qk+qar7q/kRCQFQtTwTM=");
                AddNewScanNumber(18, "554y9ASr0yhP75sdSS5zPyOvvhLLNY6eLD5ClTOAoGM=");
                AddNewScanNumber(19, "4ibPLsQxi1aDjnXLSM6WfuSXmMmxOeBIbHxF07oQOFE=");
                AddNewScanNumber(20, "1yXDjcObdNLw/I2ikclo9/ISB2OjaOBvKjD8nNt1A0E=");
                AddNewScanNumber(21, "awvoRTinFpabGXyiBPVEyvpr7JwJ1J8I1UHECC9Kh8o=");
                AddNewScanNumber(22, "JA17E7YJnSMQN5ypn7sEwxfZrV8LUG2cziw20g7dbmU=");
                AddNewScanNumber(23, "kAfUd9u1DGxqiCC7DoV59ZJ3Yc0NARypOt8CqQbpAcM=");
                AddNewScanNumber(24, "AWEYCWYSfJirUL6f95Vthw7LsJ+Pyq3UlGK9oxOYoMs=");
                AddNewScanNumber(25, "uTzr0pp9W9AAeo6h7pDggNA3NFruLUCXCeGD+GHLK3o=");
                AddNewScanNumber(26, "lwaMI13kH/5u1rRpOWTeb2WmxDESFNvtWFhGk9RsTFg=");
                AddNewScanNumber(27, "8XiebLsHYH5EaGiPEHrlC3aKHf1fjvNktakmvBvG+L4=");
                AddNewScanNumber(28, "Y4Q0IlcUv78kIjJYBGAmu4g7u7QPCue2xEpE5XCOadY=");
                AddNewScanNumber(29, "8VYZVbjb99DLuU0VMZ1A21t+E62DREkwjtLoM9i5T6w=");
                AddNewScanNumber(30, "CUPp9Gw370en+86MQ1uVk/sSCpu1aEvYFWCoHaMeTg4=");
                AddNewScanNumber(31, "nrIQ7ytNW5XYpa39edP0ffSWddqDK8hOpUihXsL2wE8=");
                AddNewScanNumber(32, "/vMk21sdQ9tbK2n3ObDtdPDAVCy/QbjaXodsXEEWuto=");
                AddNewScanNumber(33, "BnxnyiTPDZMmnhP3CCASDfAYw+Gn2kOl3SwBRQA5DMc=");
                AddNewScanNumber(34, "8ADHE63BCciD4DCLtjSYg03pgtJUx8oanZYwbTmLRb4=");
                AddNewScanNumber(35, "dMQ9nnVHsiHrTbbwR4rjVtZxd5dSnCevkG9cxpGgUqM=");
                AddNewScanNumber(36, "ioYxrdEGxYIh3qbIkA9hxk48a+mkvcJLFca25LHx9SI=");
                AddNewScanNumber(37, "AJJ459ZgHB4zrunGdWRvzXOqr4Dm8PQWoXlw8mzKw9U=");
                AddNewScanNumber(38, "BtvGXKk+EijcjAFJ4CbsQdSkhkURka7ZpQeu6J+Lt+I=");
                AddNewScanNumber(39, "ADuPWp060+aaxqKTIHsXo17F5NEJrkIuDcYTOOLVPbE=");
                AddNewScanNumber(40, "5IX0PTMhkHrl86Wv167EIle7y786sSj8t3oNTE4O/+c=");
                AddNewScanNumber(41, "8D3xKN+PLlZd3OOyNifxGeDDYDouUrvBNOVZ7PrhWRk=");
                AddNewScanNumber(42, "9+GxEQG2a314N4RAAPqqr/8thuv5Y2w6PGElNlzhRMA=");
                AddNewScanNumber(43, "m6EdHaj6pToaX9G1B1UQvKE93olaKYBw3PUlGaQxmeM=");
                AddNewScanNumber(44, "K1vGMhpAJQLxXPHwWuPHLykP3GHw9fgnNdU8Wp3/Be4=");
                AddNewScanNumber(45, "15S+/1BAiR4MMKFxJX7Wv+pPBocQnBn0KMTMkoC0BqY=");
                AddNewScanNumber(46, "HcJffKDlKQW9CU2HyizYZUhmR8zM9x/XGAptNhj07QE=");
                AddNewScanNumber(47, "OMIM+SlA7v7RW2TAjA8G5asr1gg8EK3E688pltwmRfc=");
                AddNewScanNumber(48, "Vr11x7t1oLGDUhjAZgkvpKQ0OjdUMd3j5mn+tfjJeSM=");
                AddNewScanNumber(49, "r9xue3eReICaz8tNaACKGtgjEWDzsdYuI6zf0aesRnc=");
                AddNewScanNumber(50, "fxaqPQ4VS+dhekJx+ISwROUOggFoOA6duMHPmUBh+Yk=");
                AddNewScanNumber(51, "hFx/xg8p3LG0zCofe6+w7xrXa/1ICZ1yjmZMIasH4vg=");
                AddNewScanNumber(52, "yV/KLyYL6v0TYlPY36osX2Hgii9hdsU3lKHP7miBYKw=");
                AddNewScanNumber(53, "gk3eYx70rm5mhGtTSgv/NOFwdT58U9OV/jXxu2US5vs=");
                AddNewScanNumber(54, "rjOmapr76Stb1huV/hlnkhSsjmwMTHJyCz+NGOvJFuI=");
                AddNewScanNumber(55, "XFeVSgBCqEXo7vn7543Qd9WdrUKQFLRsekXaEsINiDQ=");
                AddNewScanNumber(56, "2dmrkYhJKHq0hGtyEC1juPtfw2xS9tuAUC7zTdXjQ0w=");
                AddNewScanNumber(57, "n0EVIoTUEacoYYd5UEzNcsk4g5fQU060NwhtEAQA3Ag=");
                AddNewScanNumber(58, "l1Ztui2OfCmMnyAjLV2VNcPg2rR3J/T5Ltfv2WEuEic=");
                AddNewScanNumber(59, "YZzEy6dLAxZjPg09CZq3Wy2TJ5EBDmz/ZwsD8bwWlPM=");
                AddNewScanNumber(60, "rnTI2Ie34PRkDFCiCfz/K/FYa8CNHJf+3pPBb9eJbwo=");
                AddNewScanNumber(61, "GEUFUhQIP6AELlbZH5yLMti4R7QbYG4yhKfFuKoA5Ww=");
                AddNewScanNumber(62, "IyhpibazL/FiFuHCZTVLOIONud7o9PPSCkCSCwIT1mo=");
                AddNewScanNumber(63, "oA6SHbwvEwc5+K9vAiAJrOdP1b9QXkzVX4dNsNRPHKg=");
                AddNewScanNumber(64, "O4uxXS+ctcS/ZTH+HbUOe4KEcEGuqEdjGozksBJ7vQ4=");
                // The Ids jump here from 64 to 84. Only listed Ids are written, so the rows in
                // between are not touched by this method.
                AddNewScanNumber(84, "GvR1LHtVuCrn5+9g2J/ALijrk6wFBOPGeAn2batb7zE=");
                AddNewScanNumber(85, "KwXOKAsXUhY+gRPkm6XM9NHcTSrM76aikovqBbON6kY=");
                AddNewScanNumber(86, "mRzgVkGDTuaqhCNglGig9E/XUrkr4skaxA2Ig8K1GmA=");
                AddNewScanNumber(87, "ESXJ254cQ+7lZajW+F5iw00mLEg5Fa/HWG8vYQl8nVw=");
                AddNewScanNumber(88, "sfK3coekiH7bY569UDcBFbJQ8EExsn3LYhXkZ6q44BU=");
                AddNewScanNumber(89, "9rMchgdZCoS8LQbGm6wYMyGCAdYOU60wBLlyIa2IQXA=");
                AddNewScanNumber(90, "kdQUv9bI6dPO2GYcplQ2MONIJIPw8oqlMH9+GXGbaFo=");
                AddNewScanNumber(91, "Lh9N5o2W1saf75s8CDFKD7ePZMefToG/hDuHVEaPM2g=");
                AddNewScanNumber(92, "+IKUb99g+Jmg0RIzyYjTBor3VwBpFixSELzSSFnDkgY=");
                AddNewScanNumber(93, "ZLt1xl8cJYX08ysOQ/Hbv3+IviK41tltvN+TfLPSQqE=");
                AddNewScanNumber(94, "CORLF4Sb93Y2fCU25yxfvaQnxMWD0EPfNa4rbJeB6gI=");
                AddNewScanNumber(95, "+cshwhfYqycgSHKmzmRWI0DGapy4isi6L+bd+FZBp74=");
                AddNewScanNumber(96, "Go9DlaooZUgmROst0ORAoyjwjqJjH8E/pYvpo7U4iDc=");
                AddNewScanNumber(97, "xoGFBz/ujlVO00d+jqNRYENt+jBCl7Nq92Ia8V4PpX0=");
                AddNewScanNumber(98, "F23IUMo5UhoIqafyyLkXpczqntLqR+DtY6x2V8z7yuw=");
                AddNewScanNumber(99, "ejORhTaKvPlWd75the6qQyE9Q0K2NhfLw5XmcpRxKSI=");
                AddNewScanNumber(100, "ICJv7wxFqtaHPGPiUjfHMdNdvwPnViloeZ+3CbYoXjA=");
                AddNewScanNumber(101, "tBgMa/pveaNhm575JPmcZijjrDx7plaGtqwUEvZ3QaI=");
                AddNewScanNumber(102, "rtlatF5JZGe0p09NB93D74rDIvHvX8sjOAKagYp8Gnc=");
                AddNewScanNumber(103, "Mj8HTAUSrYCn6gNoWOICDEiox85U3gHF7VQhjndV/88=");
                AddNewScanNumber(104, "TQy4F0wDYDm0D9KCFQG4Iixhc1QQh99FwDeu6UmTSf0=");
                AddNewScanNumber(106, "qcadKHWX5UkLmVn0xaHVvpkrCh5jTyfS2mAKAb2IB7o=");
                AddNewScanNumber(107, "XD7aHC7/xzeqr6NOroxiWpQOEYCxe6YP4NMDAsWC7PE=");
                AddNewScanNumber(108, "+sM3ST66/oJClCV/2QLzn2FfLU5aWE5bCf8rGLTJ9qY=");
                AddNewScanNumber(109, "F2Grpt8UQYLHqygFNsod0P2ll/+xCDmL/bFjvEZZKtc=");
                AddNewScanNumber(110, "MLPRfEyJer6BR9EPB/UPD0TH+yZwhwaM6ByQ9nCLDVQ=");
                AddNewScanNumber(111, "K5+pPJJwOaNB/BqFB6D474Bu9Bqv5ZY5Wo8rKsILApY=");
                AddNewScanNumber(112, "RfG5ZtyFv/YeoBPNR1DrNN+V7Iha71cLhL1XeRNY0Vk=");
                AddNewScanNumber(113, "r8gQzFLANejsfRklHOzMyXAWt+MH/VxG616rqDrdd2o=");
                AddNewScanNumber(114, "zyRILcfpA9MI9cm17Qqyyyy+LExUEfgAEd/jiy4i468=");
                AddNewScanNumber(115, "FuS0n2lyd+HPtwtS6YP+5MDqLFF8oPKMrbC1GFLIM20=");
                AddNewScanNumber(116, "RvON/mhUfIYLu0UvVlBoU6AQxS9DgoQRTtEKXMGS8BQ=");
                AddNewScanNumber(133, "uP8vvwrx0HvcSl29pwHrXIe51CzpzLan0QHD5Khm0I8=");
                AddNewScanNumber(134, "JEm0O05gH41Imr/uyfSDxfYJAaRcSjI0RRxLqcGasVw=");
                AddNewScanNumber(135, "j4gJoVSmak0Qna+MDQhQzjGiemJUBT3Z95ylKn389Uc=");
                AddNewScanNumber(136, "y6K5NsQmvA0BUiVgvxezNUoPJsXSrnfPxsyanUg9Nh8=");
                AddNewScanNumber(137, "pa8mf7M7HoY5TqWfq5KvEKtLfxHd11J+cWnWPIhe7GA=");
                AddNewScanNumber(138, "x/nm7KGYkY01PaI/ZAjvuK4i1RiZ0arHSbozom5uBHI=");
                AddNewScanNumber(139, "hxeVmjn2hH80eA+uXJUZc32wcPRJ0fnaMnTv5BfH6Lk=");
                AddNewScanNumber(140, "518SZbtbC4RxDUbX+iPPKhugoRa+ZpJch43sFmWKRT4=");
                AddNewScanNumber(141, "Yxkb2L9Z4O/3cUOJkhEhVjEZyIJuC10r8DA1LTy4P54=");
                AddNewScanNumber(142, "433b7RtMzERD9NS5WC/y+NGd8DIL6Y0B4aG5x3RPA/s=");
                AddNewScanNumber(143, "EgyQ4eqkc1S4ctSDjlREKJMyCurtMzRiaB/Dm4yRfg0=");
                AddNewScanNumber(144, "qIyfe9S52yE963JBUc15BGc+AAUw6+KcU/bsd+wYhTw=");
                AddNewScanNumber(145, "S6ScmuJmTWHu/GNeIGT0nMXuzSC8/L06mQ1rf2mZz04=");
                AddNewScanNumber(146, "dbh74JSBHZQSmEwH7OdhjPwTY9ZKT1mkoQ3mTk0MHwc=");
                AddNewScanNumber(149, "rwLbepDGTrsTovz7md2i1ujXvpA8oWzjCq1vNvGZmOc=");
                AddNewScanNumber(150, "ikh4y5PWaQilDOP3ojqS54wtjIDUCJbg4DbUim6EYIg=");
                AddNewScanNumber(151, "19zISBSgXXyPeUaRV9KHMIEPILBPumWB++5A7jN7r0o=");
                AddNewScanNumber(152, "j0UotN9FHzIBiAwZfb20Ig0fQ6/+wEGISH5B9dF2Mc4=");
                AddNewScanNumber(153, "OuBjxjhql7iXPafb67AvJT/9y76KtNP+NF9GpbU+qzg=");
                AddNewScanNumber(154, "/Y/pzSn7rqriT6P+cw0y7LDhs/3yLSdjF9CFICoJCJc=");
                AddNewScanNumber(155, "ONaloVpCJomyCobw9aLDAn5KPRiU6RhHRquU1vrlkpY=");
                AddNewScanNumber(156, "62QDCRgVr+s4SaK2GcPTK6s+v9afbtC9J9kJsPPIzVY=");
                AddNewScanNumber(157, "SK5VKxFjRhxsEaiMkbbkQ7irlvcRCqLeCyCnJjnk99A=");
                AddNewScanNumber(158, "RKRCnTSDeT7yJ9CDWXEhricIBSy789aXPhNf33xhzEk=");
                AddNewScanNumber(159, "/tQXlvHpL4dPMjZELnD4sRFDrAHcjzfBXn6DVh7V7Lk=");
                AddNewScanNumber(160, "SoWi7kMkG1yXAynSxn+kkDhtMLqCa6lxXlHCxozDfTo=");
                AddNewScanNumber(161, "+8dTlKEv6pok4pTRZliSx+b/PnPMu0y6txwGUnNC5Aw=");
                AddNewScanNumber(162, "ZPmIZIcUFAsZ94gzdmXxRAklqjU1rSJeqHFJor0JIhU=");
                AddNewScanNumber(163, "/ZjRaJk1xzU6Eslgx8Iu7pB/1RKyK8azzF7GmcUwMuk=");
                AddNewScanNumber(164, "Et93IQzUJRI9BGBMqCJPDdZkhr6CHyHO3aVx/l1lGEI=");
                AddNewScanNumber(165, "n37qfNuYnGRgxhzDfnIXUnrHEEDT87tcaQyUrEH4A60=");
                AddNewScanNumber(166, "+Xw94jPdv0gazOjJLiEBItAIz7jsPLjwVgoYTlk8ClU=");
                AddNewScanNumber(167, "G84lN3fSUWEO3T3RidLDtQswhg++/W90zgeaFdHVyoc=");
                AddNewScanNumber(168, "WjiTCw/VOSb3NAU3z3hH1pdzdWAlPbIPfXR5qBwEKw0=");
                AddNewScanNumber(169, "6wAf4qS18c3vNE6vtMW/VEA4TCAok40F83/fh8tGroA=");
                AddNewScanNumber(170, "ErOtQ5uDjuegWk12JHFJ2dr8+26i80Nt9ohdgZXAhAs=");
                AddNewScanNumber(171, "wNdE2CNfgvWGx6msu4v7N7u2oS5qPuXTY5iggHjbagQ=");
                AddNewScanNumber(173, "DPBxfb99tnK+kynS7Q7pjNocNnte53GS7BwLX6bbdyM=");
                AddNewScanNumber(174, "ZH2rI90a0dIUEId6e4WHgoG4EsXYcnZxLnDlHLYM6bA=");
                AddNewScanNumber(175, "FlHBz9yLot+m0mwVTSpTpBkscmbvCsFyA6x4kWr72pY=");
                AddNewScanNumber(176, "14X2cxJp/SFtu4fVRGwpaoTZ7Y95Agb9KkJn63boupk=");
                AddNewScanNumber(177, "l/lQ55zdLpQZLnQZhGqdakxzIy0OpDWDjiOWt5o6GSw=");
                AddNewScanNumber(178, "885/tiUjauTlG4LithzzioMPT4Q3D7mWg7mamqItUxU=");
                AddNewScanNumber(573, "tfOFzXgVIExV/yMDq0zGNbcc7VDxFlSmcEUDr1u9bpo=");
                AddNewScanNumber(590, "2MPVu9Q0zTPzZrMIXxjkwcld3ltWl6w5ZBgETrwO+lU=");
                AddNewScanNumber(591, "/0ZncakDvQCqYaXNGFrCX5gZzkGICny1gxtxY7LiGWM=");
                AddNewScanNumber(592, "t/qkLhFc0OjA0gXeMM6Hg9SQsK5I6KKrQEPMDJc6Ya4=");
                AddNewScanNumber(593, "FpIH650NGu/buGJ/+7/FLJ2sbP1ycKzBIkStE1Ud1kU=");
                AddNewScanNumber(594, "daaCBQ666YrJwyh4LsVGR/wFqUFAd3yq/eFQMB2n86w=");
                AddNewScanNumber(595, "ILKJRmdJ0OD5NqVmiSTBncLqWAraGkmJupErQ1NBqAw=");
                AddNewScanNumber(596, "lhqfoAYsGHY1j7DGd1xltPH9o8KSaD4gY3USahg/Qk0=");
                AddNewScanNumber(597, "d0B2swfu2EjM07vqifQ92Be/WWfyIxw96T8dt4E5NsE=");
                AddNewScanNumber(598, "qlbPZjYzMbDYt0MZ1jLYOAsvAqIJG3hHjoGJs2Tre3o=");
                AddNewScanNumber(599, "BWN/W+sf7ndgTb60t341H1Y0IK9Ne7rsQr4DJuNdyBY=");
                AddNewScanNumber(600, "bx2To9g/aVVY3Kw+/doDuc+m632UHU5ZmsAz2CavpqY=");
                AddNewScanNumber(601, "FLFZLQd+j+yHnhKTAQqnVvotdRTDok0cBc0c7ANH6f4=");
                AddNewScanNumber(602, "F6Z+TsViLE0IRhRRfPgQUdtNSek3FVfufUOiMKW4z74=");
                AddNewScanNumber(603, "aFIFkmm+/51CdOBtU+G6tP/VUxSs+oNsIXrKQjYYTCI=");
                AddNewScanNumber(616, "XtxQXyjd6rXeYGFIak8MJHUpUYJVx552Tt4GBmqQgM0=");

                #region Animal Scan Update
                // These rows join the same table and the same transaction as all the others.
                // Region markers only group lines in the editor and change nothing at run time.
                AddNewScanNumber(660, "/fr+ThZ8GqpK/h8h0eghQw==");
                AddNewScanNumber(661, "kjU7qupDhcHAJ4QFVs8q2C+oyYV8QO6UFmleVnzZ328=");
                AddNewScanNumber(662, "2KJtZ19O3MbLzi5oyJgPeQ==");
                AddNewScanNumber(663, "3wy8c5gLSDpkqG0iYScLcA==");
                AddNewScanNumber(664, "EkMssXfi3EbABHHCqwhvhw==");
                AddNewScanNumber(665, "iAi2sDzZ/KZWPVaLgJXbq7n2HIEmuSrg4onGCjb/ZIw=");
                AddNewScanNumber(666, "1OQTU6txUsp4G1Rg14LI8OecibDA6e0pizfAFzUaSCU=");
                AddNewScanNumber(667, "kWnWcLId8lbWF6cd1/tOmryED1Tm901plaoJa9Q+tus=");
                AddNewScanNumber(668, "mWdfy4HCn6Du2NzJ3Aeo2lL3K4DylOKjcfaLql43Tu0=");
                AddNewScanNumber(669, "mrZFJoLyQmyvsLTYiYrNDDlYE2dcB0mfIPNBk+XHsDs=");
                AddNewScanNumber(670, "n/P8tcDV5T67qYJKPODXeoC6HTsw8AJXERI0KagCC6Q=");
                AddNewScanNumber(671, "Zszt8Bpah7NiU5uo5pIuNQ==");
                AddNewScanNumber(672, "bH4NVHblfmD8O89Qm9QoUw==");
                AddNewScanNumber(673, "TWX/5HTXF7vkaT8pYRKQuw==");
                AddNewScanNumber(674, "VZP4yvL5ZrbV/g0pOFAqOA==");
                AddNewScanNumber(675, "Pnx3/GZsq50vYNlAr0qxKQ==");
                AddNewScanNumber(676, "rQOfGaBzej+tU2Oq9ztrng==");
                AddNewScanNumber(677, "Y/0iNbI097Hs+DqVlh75f+GXAPrOeasJugD4s63J9/4=");
                AddNewScanNumber(678, "mK/Rqssn5UL6pN+yKxFHPfQJLEzXTGVtTncFsHhd2SI=");
                AddNewScanNumber(679, "21q4R4gSDtAhcqiTy7NHdg==");
                AddNewScanNumber(680, "Viw53rOtjQ9gkrw4AtNLww==");
                AddNewScanNumber(681, "n+H10MmmALT47o+oBMm7+g==");
                AddNewScanNumber(682, "hMDDqfW/yHHoqR3cW2rcjQ==");
                AddNewScanNumber(683, "aBegyAeSB2FH3ZQODncB7g==");
                #endregion
                #region Copyright Scans
                AddNewScanNumber(684, "Da+fPX9KUzHsYS7Yq3vDfvovB9gkGywVBcykqulzTZQ=");
                AddNewScanNumber(685, "bf7r8Fj76roe/lNgRQ5VLmuRxrrM1MQopQN37dhLGFc=");
                AddNewScanNumber(686, "dqcZNp3Uwo0sB/JN7LVUDhfO9JBYKR49J1Be5QUV3jP9EYJQiJwp7yeszUBVgI5O");
                AddNewScanNumber(687, "ouVzW59ptgkZFT1/aYQNjjRl6rJBtFaRkC+dlvT7MvMayynZPFcX0SqkYd9LY27OjsLVXsHk6NhtZWZPD5ltm4jgP3hjfioO+8LVrAUkenP5WamcuQ+c7EhEXj2bM+6e");
                #endregion
                AddNewScanNumber(688, "8YJF8GSs76qy1lOcrlIgZshvg8AUrIfIv/6aQsLTgl8=");
                AddNewScanNumber(689, "7CCBuketAdWY/KgNc3jxcaB50WSCDqKtu+vR3sNTx1QkpNpZH01XhPZXAyhbhzpo");
                AddNewScanNumber(690, "Vh8emBUTl9nwYACg8rulfkFxEVhqymRMSAke0Xh/Po0=");
                AddNewScanNumber(691, "Wu07sK55Z3+IGjwSMNR3pMe2Dw6wIcAgiJOpeWfM8k0=");
                AddNewScanNumber(692, "FyJiaRJoTuq8x/XUDm+Us/sSmSHO+9NJ5dGgEIeszDA=");
                AddNewScanNumber(693, "dKiD3uLEzLLYuemTS+Ni8JFJxo/fQXIXLzyN0dK3ddGOGGc+moeiALbF7zsUzF6X3qtexwofJ+j48iY4+fiz5A==");
                AddNewScanNumber(694, "aaU4aiO9v5bu3N1fYywaL+AQtwHWVsm2kg6yFP5qnY7J6/HFVFr0+ti3j159B3Pinct9bKU5tTpfMqMY/LLvBw==");
                AddNewScanNumber(695, "Vh8emBUTl9nwYACg8rulfpWrES0ql30jI3irfsSdWPvt47jt9ALsVnOtMPkko8vz");
                AddNewScanNumber(696, "aaU4aiO9v5bu3N1fYywaL6BpdeTEAWS9E4YHRzvN6iovmDufQHDxNPHI2h+BmkcCNv1f93LduNNIWeniZqToFw==");
                AddNewScanNumber(697, "ItSTg4i72HyBGbnzpiSflCkKSM3omKRtoTlfqCZ43U4=");
                AddNewScanNumber(698, "F7FHHwibBFzRCkGjUYM4zocjI72dHSByXt+Hwhj5e10=");
                AddNewScanNumber(699, "9LdqZt179Vknk6dtHO8Z1p0iaLFNfOgWS4hslSafEYU=");
                AddNewScanNumber(700, "8YJF8GSs76qy1lOcrlIgZpgB8PfMXYW3szrhWm/lUIYnxPikiX7Stt3jPK0ZnE8S7ucD/Tj1H1EQ4qnBWEiBig==");
                AddNewScanNumber(701, "FyJiaRJoTuq8x/XUDm+UsyKTroleqc9E+qwOz1zcmgxoErXUltOZhFixo3WjznAwgV5YBnvYPAX9mU1YvFXw4Q==");

                // The using below closes the connection whether or not an update throws.
                SQLiteConnection sqliteCon = new SQLiteConnection(databaseConnection);
                sqliteCon.Open();

                // All UPDATEs share one transaction. If any statement throws before Commit, the
                // transaction is disposed uncommitted and none of the new values are kept, rather
                // than leaving the table half updated.
                using (sqliteCon)
                using (SQLiteTransaction tr = sqliteCon.BeginTransaction())
                {
                    using (SQLiteCommand cmd = sqliteCon.CreateCommand())
                    {
                        // The two ? placeholders are positional: the first parameter added fills
                        // SI_Value and the second fills SI_ID. The two Parameters.Add calls below
                        // must therefore keep this order, or values would be written into the
                        // wrong column.
                        cmd.CommandText = "UPDATE [ScanItems] SET SI_Value = ? WHERE SI_ID = ?";
                        // One command and one pair of parameter objects serve every row. The loop
                        // only changes their Value before each execution instead of building a new
                        // statement per row.
                        System.Data.Common.DbParameter value = cmd.CreateParameter();
                        cmd.Parameters.Add(value);
                        System.Data.Common.DbParameter id = cmd.CreateParameter();
                        cmd.Parameters.Add(id);

                        // An Id with no matching SI_ID updates zero rows without raising an error.
                        // The count returned by ExecuteNonQuery is not checked, so such an entry
                        // passes unnoticed.
                        for (int i = 0; i < _dtNewScanNumbers.Rows.Count; i++)
                        {
                            // Rows come back in the order AddNewScanNumber appended them, so the
                            // list above is also the order in which the UPDATEs run.
                            value.Value = _dtNewScanNumbers.Rows[i]["Value"].ToString();
                            // Both fields are bound through ToString(), so the Id goes in as text:
                            // the entry added with 616 is bound as "616".
                            id.Value = _dtNewScanNumbers.Rows[i]["Id"].ToString();
                            cmd.ExecuteNonQuery();

                        }
                    }
                    // Reached only after every row ran without throwing. Only at this point do the
                    // new values become permanent.
                    tr.Commit();
                }
                // One dot is written only after a successful commit, as a progress mark; a failure
                // prints the error below instead.
                Console.Write(".");
            }
            catch (Exception e)
            {
                // e.ToString() prints the exception type, message and stack trace, including any
                // inner exception, not just the message.
                Console.WriteLine("ERROR: " + e.ToString());
                _errorFound = true;
            }
        }

        /// <summary>
        /// Appends one Id/Value row to _dtNewScanNumbers through the shared _row field. Any
        /// exception is discarded with no message and no change to _errorFound. A row that cannot
        /// be added, for example because the columns were not defined yet, is simply missing from
        /// the later update.
        /// </summary>
        private static void AddNewScanNumber(int id, string value)
        {
            try
            {
                _row = _dtNewScanNumbers.NewRow();
                _row["Id"] = id;
                _row["Value"] = value;
                // NewRow only creates a detached row with the table's columns. The row joins the
                // table, and so the update loop, only through Rows.Add.
                _dtNewScanNumbers.Rows.Add(_row);
            }
            catch{}
        }

        /// <summary>
        /// Sets infoceuticalName on the row whose infoceuticalId equals id by building one SQL
        /// string and passing it to ExecuteNonQuery. Every exception is swallowed, and unlike
        /// UpdateScanNumbers this method does not raise _errorFound, so a failed rename leaves no
        /// trace. The id is an int, so it is appended as plain digits.
        /// </summary>
        private static void UpdateInfoceuticalName(int id, string newName)
        {
            try
            {
                // A null name becomes an empty string, and each single quote is doubled so that it
                // stays inside the quoted literal. For example, the name It's On becomes 'It''s
                // On' in the statement text.
                string query = "UPDATE Infoceuticals SET infoceuticalName = '"+ (newName ?? String.Empty).Replace("'", "''") + "' WHERE infoceuticalId = " + id;
                ExecuteNonQuery(query);
            }
            catch { }
        }
    }
}
