/*
 * Database operations for one partial part of the ADO.NET base class, each opening its own command
 * and connection and closing them before it returns. Connections go either to the "pool" database
 * or to a fibu database named "fibu" plus a year, mostly m_iLastFibuDbYear. Statements are built
 * as SQL text from the GetSql* helpers, and SetCurrencyRates alone adds parameters. Several
 * methods call CheckIfTableExists first and fall back to a default when a fibu table is missing.
 * Others combine steps in a set order: GetKontoauszugPoolDataSet fills a scratch table and reads
 * it back, and SetCurrencyRates prunes rows before saving each entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Data.Common;
using System.IO;
using System.Windows.Forms;

using Lanvitra.Controls;

using Lanvitra.Basis;
using Lanvitra.Basis.Util;

using Lanvitra.Basis.Objekte;
using Lanvitra.Basis.Objekte.Buchungen;
using Lanvitra.Basis.Objekte.Konten;

namespace Lanvitra.Basis.Datenbank.Basis
{
  /// <summary>
  /// Stellt die Grundlage für alle Datenbanken dar, die auf ADO.NET basieren.
  /// </summary>
  public abstract partial class AdoNetDB : DatabaseBridge
  {

    /// <summary>
    /// Liefert den fibu-Monat zur eingegebenen Periode
    /// </summary>
    public override int GetMonthYearFromPeriode(int iYear, int iMonth)
    {
      // The two-digit year and two-digit month form a four-character period key for the string
      // overload, e.g. year 2024 and month 3 give "2403".
      return this.GetMonthYearFromPeriode(string.Format("{0:D2}{1:D2}", iYear % 100, iMonth));
    }

    /// <summary>
    /// Liefert den periode zum eingegebenen fibu-monat
    /// </summary>
    public override int GetPeriodeFromMonthYear(int iYear, int iMonth)
    {
      // The target value is the full year times 100 plus the month, e.g. a full year of 2024 and
      // month 3 give 202403, which is compared with the values of GetAllPerioden.
      int iVal = UtilCol.MakeFullYear(iYear) * 100 + iMonth;
      foreach (KeyValuePair<string, int> kvp in this.GetAllPerioden())
      {
        if (kvp.Value == iVal)
        {
          // The key's first two characters are its year and are expanded, then joined with the
          // key's next two characters, e.g. key "2407" with a full year of 2024 returns 202407.
          int iYearOfPeriode = UtilCol.MakeFullYear(int.Parse(kvp.Key.Substring(0, 2)));
          return int.Parse(iYearOfPeriode.ToString() + kvp.Key.Substring(2, 2));
        }
      }
      // -1 means no period maps to the given year and month, so callers must test for it before
      // using the result.
      return -1;
    }

    /// <summary>
    /// Aktualisiert die Benutzertabelle in Abhängigkeit der Berechtigungen der Tabelle D24USER.
    /// </summary>
    /// <param name="strMandantID">ID des aktuellen Mandanten im externen (kaufmännischen) System.
    /// </param>
    /// <returns>True, wenn der aktive Benutzer derart geänderte Berechtigungen hat, dass seine
    /// Oberfläche neu geladen werden muss.</returns>
    public override bool UpdateUsers(string strMandantID)
    {
      // The local user list is loaded once, and each D24USER row is matched against it by Kuerzel.
      LinkedList<Bearbeiter> llColBearbeiter = this.GetBearbeiter();
      bool bRetVal = false;

      // Without a D24USER table in the latest fibu database nothing is synced and no reload is
      // requested.
      if (!this.CheckIfTableExists("D24USER"))
      {
        return false;
      }

      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
        {
          hCommand.Connection = hFibuDBCon;
          try
          {
            // Columns are read by position: 0 KRZ, 1 NAME, 2 PASS, 3 RIGHTS, 4 DEL. The conversion
            // sits inside the try, so a non-numeric mandant ID ends in the catch and the method
            // returns false with nothing changed.
            hCommand.CommandText = "SELECT KRZ, NAME, PASS, RIGHTS, DEL FROM D24USER WHERE D24ID = " + this.GetSqlInt32(Convert.ToInt32(strMandantID));
            using (DbDataReader hDataReader = hCommand.ExecuteReader())
            {
              while (hDataReader.Read())
              {
                // bFound stays false unless an existing user was updated, and only then is the row
                // kept from the create branch below.
                bool bFound = false;
                Bearbeiter hBearbeiter = null;
                foreach (Bearbeiter hBearbeiter2 in llColBearbeiter)
                {
                  hBearbeiter = hBearbeiter2;
                  if (hBearbeiter.Kuerzel == hDataReader[0].ToString())
                  {
                    // DEL = "T" removes the local user. Removing the signed-in user sets the
                    // result to true so the caller reloads the interface. bFound stays false here,
                    // but the create branch checks DEL again, so no user is recreated.
                    if ((!hDataReader.IsDBNull(4)) && (hDataReader[4].ToString() == "T"))
                    {
                      if (AppContext.Context.CurrentBearbeiter != null && hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel)
                      {
                        bRetVal = true;
                      }

                      this.DeleteBearbeiter(hBearbeiter);
                    }
                    else
                    {
                      hBearbeiter.Name = hDataReader[1].ToString();
                      // The local password holds the MD5 of the external PASS value, so both sides
                      // are compared as hashes. A change for the signed-in user requests a reload.
                      if (hBearbeiter.Passwort != UtilCol.GetMD5(hDataReader[2].ToString()))
                      {
                        if (AppContext.Context.CurrentBearbeiter != null && hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel)
                        {
                          bRetVal = true;
                        }

                        hBearbeiter.Passwort = UtilCol.GetMD5(hDataReader[2].ToString());
                      }
                      // A null RIGHTS column clears the local rights. A reload is flagged only if
                      // the signed-in user's current rights string contains a "0".
                      if (hDataReader.IsDBNull(3))
                      {
                        if ((hBearbeiter.GetRightsString().IndexOf("0") != -1) && AppContext.Context.CurrentBearbeiter != null && hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel)
                        {
                          bRetVal = true;
                        }

                        hBearbeiter.SetRightsString(null);
                      }
                      else
                      {
                        // Rights are compared as plain strings, and only a difference updates them
                        // and, for the signed-in user, requests a reload.
                        if (hBearbeiter.GetRightsString() != hDataReader[3].ToString())
                        {
                          if (AppContext.Context.CurrentBearbeiter != null && hBearbeiter.Kuerzel == AppContext.Context.CurrentBearbeiter.Kuerzel)
                          {
                            bRetVal = true;
                          }

                          hBearbeiter.SetRightsString(hDataReader[3].ToString());
                        }
                      }

                      // Cash and bank account rights are refreshed before saving, for updated
                      // users here and new users below alike.
                      this.UpdateKasseBankKontoRights(hBearbeiter, strMandantID);

                      this.SaveBearbeiter(hBearbeiter);
                      bFound = true;
                      break;
                    }
                  }
                }
                // A row with no local match becomes a new user unless it is flagged for deletion.
                if (!bFound)
                {
                  if ((hDataReader.IsDBNull(4)) || (!(hDataReader[4].ToString() == "T")))
                  {
                    hBearbeiter = new Bearbeiter();
                    hBearbeiter.Kuerzel = hDataReader[0].ToString();
                    hBearbeiter.Name = hDataReader[1].ToString();
                    hBearbeiter.Passwort = UtilCol.GetMD5(hDataReader[2].ToString());
                    if (hDataReader.IsDBNull(3))
                    {
                      hBearbeiter.SetRightsString(null);
                    }
                    else
                    {
                      hBearbeiter.SetRightsString(hDataReader[3].ToString());
                    }
                    this.UpdateKasseBankKontoRights(hBearbeiter, strMandantID);
                    this.SaveBearbeiter(hBearbeiter);
                  }
                }
              }
            }
          }
          catch (Exception)
          {
          }
        }
      }

      // When an exception reached the catch, users saved for earlier rows stay saved and the flag
      // gathered up to that row is returned.
      return bRetVal;
    }

    /// <summary>
    /// Öffnet die angegebenen Perioden. D.h. es werden die Einträge in der Ausnahmetabelle GeschlossenePerioden gelöscht.
    /// </summary>
    /// <param name="arrayPerioden">Array mit den zu öffnenden Perioden.</param>
    public override void OpenPerioden(string[] arrayPerioden)
    {
      // One pool connection serves all periods. The try around each entry makes a non-numeric
      // period or a failed delete skip only that entry.
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          foreach (string strPeriode in arrayPerioden)
          {
            try
            {
              hCommand.CommandText = "DELETE FROM GeschlossenePerioden WHERE Periode = " + this.GetSqlInt32(Convert.ToInt32(strPeriode));
              hCommand.ExecuteNonQuery();
            }
            catch (Exception)
            {
            }
          }
        }
      }
    }

    /// <summary>
    /// Öffnet die angegebenen Pools. D.h. bei den angegebenen Pools wird bei Monat angegebenen Monat-Jahr-Nummer und Nummer angegebene Pool-Nummer
    /// die Status der Datum-Spalten (GeschlossenUm, GesendetUm, OnlineUm, EmpfangenUm auf null gesetzt.)
    /// </summary>
    /// <param name="arrayPools">Array mit den zu öffnenden Pools.</param>
    public override void OpenPools(string[] arrayPools)
    {
      // Only entries of exactly nine characters are handled and others are ignored. The first six
      // characters are the month number, the seventh is a separator that is not read, and the rest
      // is the pool number, e.g. "202403/05" gives Monat 202403 and Nummer 5.
      foreach (string strPool in arrayPools)
      {
        // Format für die angegebenen Pools: "Monat-Jahr / Nummer"

        if (strPool.Length == 9)
        {
          int iMonth, iNumber;
          try
          {
            iMonth = Convert.ToInt32(strPool.Substring(0, 6));
            iNumber = Convert.ToInt32(strPool.Substring(7));
          }
          catch (Exception)
          {
            // An entry whose parts fail to parse is skipped and the remaining entries still run.
            continue;
          }

          // Each pool gets its own connection. A failing UPDATE is not caught, so it stops the
          // loop after earlier pools were already reopened.
          using (DbCommand hCommand = this.GetNewCommandObject())
          {
            using (DbConnection hPoolDBCon = OpenConnection("pool"))
            {
              hCommand.Connection = hPoolDBCon;
              hCommand.CommandText = "UPDATE Pool SET GeschlossenUm = NULL, GesendetUm = NULL, OnlineUm = NULL, EmpfangenUm = NULL WHERE Monat = " + this.GetSqlInt32(iMonth) + " AND Nummer = " + this.GetSqlInt32(iNumber);
              hCommand.ExecuteNonQuery();
            }
          }
        }
      }
    }

    /// <summary>
    /// Liefert das Dataset mit den kontoauszugsdaten des Pools
    /// </summary>
    /// <param name="hBank">Hausbankkonto.</param>
    /// <param name="hBuchungen">Die Buchungen des Kontoauszugs.</param>
    /// <returns>Kontoauszugshilfstabellen-Dataset.</returns>
    public override DataSet GetKontoauszugPoolDataSet(HausbankKonto hBank, LinkedList<Buchung> hBuchungen)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // The scratch table is emptied outside the transaction, so it is empty even if the
          // inserts below fail.
          hCommand.CommandText = "DELETE FROM KontoauszugHilfstabelle";
          hCommand.ExecuteNonQuery();

          // All inserts share one transaction, so an exception before Commit leaves the
          // transaction uncommitted when it is disposed.
          using (DbTransaction hTransaction = hPoolDBCon.BeginTransaction())
          {
            hCommand.Transaction = hTransaction;

            foreach (Buchung hBuch in hBuchungen)
            {
              // Skipping bookings with fewer than two movements guarantees that hNode.Next exists
              // when the sign is chosen below.
              if (hBuch.Bewegungen.Count < 2)
                continue;

              bool bSollsetzung;
              LinkedListNode<Lanvitra.Basis.Objekte.Buchungen.Bewegung> hNode = hBuch.Bewegungen.First;

              if (hNode != null)
              {
                // The sign comes from the bank's side of the booking: the first movement decides
                // when it is posted to the bank's Sachkonto, otherwise the second one does. A Soll
                // movement keeps Betrag positive and a Haben movement negates it, e.g. 100 on the
                // Haben side is stored as -100.
                if ((hNode.Value.Konto.HasValue) && (hNode.Value.Konto.Value == hBank.Sachkonto))
                  bSollsetzung = !hNode.Value.IstHabenNichtSoll;
                else
                  bSollsetzung = !hNode.Next.Value.IstHabenNichtSoll;

                string strEmpfaengerName = "";
                int iIndex;

                // The recipient is the memo text after the sender/recipient prefix, cut at the
                // purpose prefix if that follows, e.g. "x<recipient prefix>Payee<purpose
                // prefix>Rent" gives "Payee". The prefixes are resource strings.
                if (!string.IsNullOrWhiteSpace(hBuch.Memo))
                {
                  if ((iIndex = hBuch.Memo.IndexOf(Global.RES("IDS_BANK_IMPORT_MEMO_SENDER_RECIPIENT_PREFIX"))) != -1)
                  {
                    strEmpfaengerName = hBuch.Memo.Substring(iIndex + Global.RES("IDS_BANK_IMPORT_MEMO_SENDER_RECIPIENT_PREFIX").Length);
                    if((iIndex = strEmpfaengerName.IndexOf(Global.RES("IDS_BANK_IMPORT_MEMO_VERWENDUNGSZW_PREFIX"))) != -1)
                    {
                      strEmpfaengerName = strEmpfaengerName.Substring(0, iIndex);
                    }
                  }
                }

                // The purpose is the memo text after the purpose prefix, cut at the
                // sender/recipient prefix if that follows, so either order of the two parts is
                // split correctly.
                string strVerwendungszweck = "";
                if(!string.IsNullOrWhiteSpace(hBuch.Memo))
                {
                  if((iIndex = hBuch.Memo.IndexOf(Global.RES("IDS_BANK_IMPORT_MEMO_VERWENDUNGSZW_PREFIX"))) != -1)
                  {
                    strVerwendungszweck = hBuch.Memo.Substring(iIndex + Global.RES("IDS_BANK_IMPORT_MEMO_VERWENDUNGSZW_PREFIX").Length);
                    if((iIndex = strVerwendungszweck.IndexOf(Global.RES("IDS_BANK_IMPORT_MEMO_SENDER_RECIPIENT_PREFIX"))) != -1)
                    {
                      strVerwendungszweck = strVerwendungszweck.Substring(0, iIndex);
                    }
                  }
                }

                // If neither prefix yields text, the whole memo becomes the purpose, and with an
                // empty memo Buchungstext is used instead. The recipient then stays "".
                if(!string.IsNullOrWhiteSpace(hBuch.Memo) && strEmpfaengerName == "" && strVerwendungszweck == "")
                  strVerwendungszweck = hBuch.Memo;
                else if(!string.IsNullOrWhiteSpace(hBuch.Buchungstext) && strEmpfaengerName == "" && strVerwendungszweck == "")
                  strVerwendungszweck = hBuch.Buchungstext;

                // Only the purpose is trimmed, and the recipient is stored as extracted.
                if(!string.IsNullOrEmpty(strVerwendungszweck))
                  strVerwendungszweck = strVerwendungszweck.Trim();

                // The recipient goes through the GetSqlString overload with 255 as its second
                // argument. The negated branch needs Betrag to have a value, since it reads
                // Betrag.Value.
                hCommand.CommandText = "INSERT INTO KontoauszugHilfstabelle (Datum, Empfaenger, Verwendungszweck, Betrag) VALUES (" + this.GetSqlDateTime(hBuch.Datum) + ", " + GetSqlString(strEmpfaengerName, 255) + ", " + this.GetSqlString(strVerwendungszweck) + ", " + this.GetSqlDecimal(bSollsetzung ? hBuch.Betrag : decimal.Negate(hBuch.Betrag.Value)) +  ")";
                hCommand.ExecuteNonQuery();
              }
            }
            hTransaction.Commit();
          }
        }
      }

      // The rows are read back through a new pool connection after the commit into a DataTable
      // named KontoauszugHilfstabelle, ordered by ID.
      DataSet hDataSet = new DataSet();
      using (DbConnection hPoolDBCon = OpenConnection("pool"))
      {
        GetDbDataAdapter("SELECT * FROM KontoauszugHilfstabelle ORDER BY ID", hPoolDBCon).Fill(hDataSet, "KontoauszugHilfstabelle");
      }

      return hDataSet;
    }

    /// <summary>
    /// Liefert das Geschäftsjahr der aktuellen Fibu zurück.
    /// </summary>
    public override int GetLastAvailableFibuPeriodeYear()
    {
      // The current calendar year is the fallback when no usable PERIODE row exists.
      int iPeriodeYear = DateTime.Now.Year;

      if (!this.CheckIfTableExists("PERIODE"))
      {
        return DateTime.Now.Year;
      }

      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
        {
          hCommand.Connection = hFibuDBCon;
          // The fragment starts at the column list and leaves the rest of the query to
          // GetSqlLimit. The highest Periode whose integer cast is below 6000 is tried first.
          hCommand.CommandText = this.GetSqlLimit("Bis FROM PERIODE WHERE PERIODE IS NOT NULL AND " + this.GetSqlIntCast("Periode") + "<" + this.GetSqlInt32(6000) + " ORDER BY Periode DESC");
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            if (hDataReader.Read() && (!hDataReader.IsDBNull(0)))
            {
              // Everything from the fifth character of Bis on is parsed as a year and expanded by
              // MakeFullYear. A null Bis or no row falls through to the second query.
              iPeriodeYear = UtilCol.MakeFullYear(Convert.ToInt32(hDataReader.GetString(0).Substring(4)));

              return iPeriodeYear;
            }
          }
          // Only when the first query gives no usable row are periods whose integer cast is above
          // 6000 searched, again taking the highest one.
          hCommand.CommandText = this.GetSqlLimit("Bis FROM PERIODE WHERE PERIODE IS NOT NULL AND " + this.GetSqlIntCast("Periode") + ">" + this.GetSqlInt32(6000) + " ORDER BY Periode DESC");
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            if (hDataReader.Read() && (!hDataReader.IsDBNull(0)))
            {
              iPeriodeYear = UtilCol.MakeFullYear(Convert.ToInt32(hDataReader.GetString(0).Substring(4)));
            }
          }
        }
      }

      // If neither query yields a row, this is still the current year.
      return iPeriodeYear;
    }

    /// <summary>
    /// get valid Steuersätze in einem Stringarray "12.00 %" 
    /// </summary>
    /// <returns></returns>
    public override List<string> GetValidTaxValueStrings()
    {
      // PROZENT is read as an integer in hundredths of a percent, and DISTINCT with ORDER BY
      // yields each rate once in ascending order.
      List<string> strDelStrings = new List<string>();

      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
        {
          hCommand.Connection = hFibuDBCon;

          //  Steueranfragen durchführen
          hCommand.CommandText = "SELECT DISTINCT PROZENT FROM STEUER ORDER BY PROZENT";

          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            while (hDataReader.Read())
              strDelStrings.Add(string.Format("{0:F2}", ((double)hDataReader.GetInt32(0) / 100.0)) + " %");
            
          }
        }
      }

      return strDelStrings;
    }

    /// <summary>
    /// Stellt fest, ob es sich bei der Fibu um ein österreichisches System handelt. Die Fibu muss darin nicht als AT-fähig freigestellt sein, diese Prüfung muss bei Bedarf außerhalb dieser Funktion erfolgen.
    /// </summary>
    public override bool FibuIsAustria()
    {
      // The trimmed version string must end with an uppercase "A", compared ordinally. A missing
      // or blank value gives false.
      string strFibuVer = this.GetINI("install.system.version");
      return (!string.IsNullOrWhiteSpace(strFibuVer) && (strFibuVer.Trim().EndsWith("A", StringComparison.Ordinal)));
    }

    /// <summary>
    /// Stellt fest, ob es sich bei der Fibu um ein Schweizer System handelt. Die Fibu muss darin nicht als CH-fähig freigestellt sein, diese Prüfung muss bei Bedarf außerhalb dieser Funktion erfolgen.
    /// </summary>
    public override bool FibuIsSwitzerland()
    {
      string strFibuVer = this.GetINI("install.system.version");
      // The trimmed version string must end with uppercase "CH", compared ordinally. A missing or
      // blank value gives false.
      return (!string.IsNullOrWhiteSpace(strFibuVer) && (strFibuVer.Trim().EndsWith("CH", StringComparison.Ordinal)));
    }

    /// <summary>
    /// Returns the part of the version string before the first space, e.g. "abc CH" gives "abc", or
    /// null when the setting is missing or blank.
    /// </summary>
    public override string GetFibuVersion()
    {
      string strFibuVer = this.GetINI("install.system.version");
      if(!string.IsNullOrWhiteSpace(strFibuVer))
        return strFibuVer.Split(' ')[0];
      return null;
    }

    /// <summary>
    /// Überprüft, ob der Datenbestand im aktuellen Mandanten der Option 'Volle' entspricht. Die Fibu muss darin nicht als Volle-fähig freigestellt sein, diese Prüfung muss bei Bedarf außerhalb dieser Funktion erfolgen.
    /// </summary>
    /// <returns>true, wenn der Datenbestand im aktuellen Mandanten der Option 'Volle' entspricht.</returns>
    public override bool AllowVollerfassung()
    {
      // The mandant ID comes from the options, so without options the check is logged and answered
      // with false.
      if (AppContext.Context.Options == null)
      {
        UtilCol.Log.WriteMessage("Options is null AllowVollerfassung");
        return false;
      }
      bool rtn = false;
      // A missing FIL_D24 table, a missing row or a null VOLLERF all give false, and only the
      // exact value "T" gives true.
      if (this.CheckIfTableExists("FIL_D24"))
      {
        using (DbCommand hCommand = this.GetNewCommandObject())
        {
          using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
          {
            hCommand.Connection = hFibuDBCon;
            hCommand.CommandText = "SELECT VOLLERF FROM FIL_D24 WHERE D24ID = " + this.GetSqlInt32(AppContext.Context.Options.MandantIntID);
            using (DbDataReader hDataReader = hCommand.ExecuteReader())
            {
              if (hDataReader.Read() && (!hDataReader.IsDBNull(0)))
              {
                rtn = (hDataReader[0].ToString() == "T");
              }
            }
          }
        }
      }
      return rtn;
    }

    /// <summary>
    /// The UPDATE has no WHERE clause, so OfficeID is set on every row of Optionen.
    /// </summary>
    public override void ChangeCustomerID(string strNewID)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          hCommand.CommandText = "UPDATE Optionen SET OfficeID = " + this.GetSqlString(strNewID);
          hCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Stellt fest, ob es sich bei der aktuell für diese Anwendung verwendeten Fibu um eine Fibu handelt, mit der grundsätzlich mit dem vorhandenen UStVA- bzw. ZM-Modul Voranmeldungen nach §18 UStG und §18a UStG erstellt werden können (d.h. das Unternehmen mit den aktuellen FIBU-Einstellungen qualifiziert sich als eines, das eine Umsatzsteuervoranmeldung abgeben muss, und das vorher festzulegende Geschäftsjahr ist bereits beendet), ansonsten false.
    /// </summary>
    public override bool IsUStVeranlagung()
    {
      // The variable holds a year: the smaller of the latest fibu year and the current pool's
      // year. Pool Monat is divided by 100, e.g. 202403 becomes 2024, so a last fibu year of 2025
      // with that pool checks 2024.
      int iFibuMonat = this.m_iLastFibuDbYear;
      if (AppContext.Context.CurrentPool != null)
      {
        iFibuMonat = Math.Min(iFibuMonat, AppContext.Context.CurrentPool.Monat / 100);
      }

      return this.UStVeranlagung(iFibuMonat.ToString());
    }

    /// <summary>
    /// Stellt fest, ob es sich bei der aktuell für diese Anwendung verwendeten Fibu um eine Fibu handelt, mit der grundsätzlich mit dem vorhandenen UStVA- bzw. ZM-Modul Voranmeldungen nach §18 UStG und §18a UStG erstellt werden können (d.h. das Unternehmen mit den aktuellen FIBU-Einstellungen qualifiziert sich als eines, das diese abgeben muss, und das vorher festzulegende Geschäftsjahr ist bereits beendet), wenn Erwerbe vorhanden sind, ansonsten false.
    /// </summary>
    public override bool IsUStVeranlagungErwerb()
    {
      // The year is chosen the same way as in IsUStVeranlagung, the smaller of the latest fibu
      // year and the current pool's year, before the EU acquisition check.
      int iFibuMonat = this.m_iLastFibuDbYear;
      if (AppContext.Context.CurrentPool != null)
      {
        iFibuMonat = Math.Min(iFibuMonat, AppContext.Context.CurrentPool.Monat / 100);
      }

      return this.UStVeranlagungEUErwerb(iFibuMonat.ToString());
    }

    /// <summary>
    /// Stellt fest, ob für den aktuellen Mandanten grundsätzlich die OCR-Volltextsuche freigeschaltet ist. (Dies stellt nur fest, dass die Archivierung freigeschaltet ist. Ob bereits über die OCR-Engine Texte in der Volltextsuchtabelle erfasst wurden (ARCHOCR leer/nicht leer), ist im Einzelfall zu prüfen.
    /// </summary>
    public override bool SearchFullTextAvailable()
    {
      // Only the exact setting "0" turns the search off. Any other value, including a missing one,
      // goes on to the table check.
      string strRetVal = this.GetINI("mandant.mandant.d24allowocrsearch");
      if (strRetVal == "0")
      {
        return false;
      }

      bool bRetVal = false;
      // Check if there is at least one fibudb that contains the table "ARCHOCR"
      List<int> iaFibuYears = this.GetAvailableFibuYears();
      // Each available fibu year is opened in turn, and the first database whose ARCHOCR table
      // holds at least one row ends the loop with true. Years without that table are passed over.
      foreach (int iYear in iaFibuYears)
      {
        using (DbCommand hCommand = this.GetNewCommandObject())
        {
          using (DbConnection hFibuDBCon = OpenConnection("fibu" + iYear.ToString()))
          {
            if (this.CheckIfTableExists("ARCHOCR", hFibuDBCon))
            {
              hCommand.Connection = hFibuDBCon;
              hCommand.CommandText = this.GetSqlLimit("BUCHNR FROM ARCHOCR");
              using (DbDataReader hDataReader = hCommand.ExecuteReader())
              {
                if (hDataReader.Read())
                {
                  bRetVal = true;
                  break;
                }
              }
            }
          }
        }
      }
      return bRetVal;
    }

    public override void SetSysPassword(string strPW)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // The SYS user's password is stored as the MD5 of the given text, the same form
          // UpdateUsers writes for synced users.
          hCommand.CommandText = "UPDATE Bearbeiter SET Passwort = " + this.GetSqlString(UtilCol.GetMD5(strPW)) + " WHERE Kuerzel = " + this.GetSqlString("SYS");
          hCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Gets the scheck absender.
    /// </summary>
    /// <returns></returns>
    public override string GetScheckAbsender()
    {
      return this.GetINI("mandant.mandant.scheckabsender");
    }

    /// <summary>
    /// Diese Methode prüft ob der die automatische Aufgabenerstellung für den angemeldeten Mandanten freigegeben ist.
    /// </summary>
    /// <returns>true, wenn das Vollerfassung-Flag im Adm-Programm als "automatische Aufgabenerstellung" für den aktuellen Mandanten gesetzt ist, ansonsten false.</returns>
    public override bool AllowFIBUTextAdvices()
    {
      // Reads the text-advices setting, and only the exact value "1" gives true.
      string strAllowFIBUTextAdvices = GetINI("mandant.mandant.d24allowtextadvices");
      if (!string.IsNullOrWhiteSpace(strAllowFIBUTextAdvices) && strAllowFIBUTextAdvices == "1")
        return true;
      else
        return false;
    }

    /// <summary>
    /// The bank data file is read as fixed-width lines. BLZ is characters 0-7, Merkmal 8, Name
    /// 9-66, PLZ 67-71, Ort 72-106, Kurzname 107-133, PAN 134-138, BIC 139-149, Pruefziffer
    /// 150-151, DatensatzNummer 152-157, Aenderungskennzeichen 158, BLZLoeschung 159 and
    /// NachfolgeBLZ 160-167.
    /// </summary>
    public override void UpdateBankData(string strFileName)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hFibuDBCon = this.OpenEmptyDbConnection())
        {
          hCommand.Connection = hFibuDBCon;

          // The delete and all inserts share one transaction, so the old rows come back if any
          // line fails before Commit.
          using (DbTransaction hTransaction = hFibuDBCon.BeginTransaction())
          {
            hCommand.Transaction = hTransaction;
            hCommand.CommandText = "DELETE FROM BankDaten";
            hCommand.ExecuteNonQuery();
            string strLine;
            using (StreamReader sr = new StreamReader(strFileName, System.Text.Encoding.Default))
            {
              // Reading stops at end of file or at the first empty line, and any lines after it
              // are not imported. A line shorter than 168 characters makes Substring throw, which
              // leaves the transaction uncommitted.
              while ((strLine = sr.ReadLine()) != null && !string.IsNullOrEmpty(strLine))
              {
                hCommand.CommandText = "INSERT INTO BankDaten (BLZ, Merkmal, Name, PLZ, Ort, Kurzname, PAN, BIC, Pruefziffer, DatensatzNummer, Aenderungskennzeichen, BLZLoeschung, NachfolgeBLZ) VALUES (" +
                  this.GetSqlInt32(strLine.Substring(0, 8).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(8, 1).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(9, 58).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(67, 5).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(72, 35).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(107, 27).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(134, 5).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(139, 11).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(150, 2).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(152, 6).Trim()) + ", " +
                  this.GetSqlString(strLine.Substring(158, 1).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(159, 1).Trim()) + ", " +
                  this.GetSqlInt32(strLine.Substring(160, 8).Trim()) + ")";
                hCommand.ExecuteNonQuery();
              }
            }
            hTransaction.Commit();
          }

          // DBVersion erhöhen
          hCommand.CommandText = "UPDATE DBVersion SET Version = Version + 1";
          hCommand.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Gets the flag 'KT required'. If it is set, you cannot close a period without having an Postenkreiserfolgsrechnung DAO-object.
    /// </summary>
    /// <returns></returns>
    public override bool KTRequired()
    {
      string strRetVal = this.GetINI("mandant.mandant.kt");
      int iRetVal = -1;
      // A failed parse sets iRetVal to 0, overwriting the -1, so only a value parsing to 1 gives
      // true.
      int.TryParse(strRetVal, out iRetVal);
      return (iRetVal == 1);
    }

    public override List<Waehrung> GetCurrencyRates()
    {
      List<Waehrung> hWaehrungen = new List<Waehrung>();
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // Columns are read by position, and the ordering puts the highest BenutztVonFremd values
          // first.
          hCommand.CommandText = "SELECT ID, Kürzel, Beschreibung, BenutztVonFremd FROM Waehrung ORDER BY BenutztVonFremd DESC";
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            while (hDataReader.Read())
            {
              Waehrung hWaehrung = new Waehrung();
              hWaehrung.SetValue(hDataReader[1].ToString(), hDataReader[2].ToString(), this.GetInt(hDataReader, 3));
              // The database ID is set after SetValue, so SetCurrencyRate can later tell stored
              // entries (ID > 0) from new ones.
              hWaehrung.m_iID = this.GetInt(hDataReader, 0);
              hWaehrungen.Add(hWaehrung);
            }
          }
        }
      }

      return hWaehrungen;
    }

    public override void SetCurrencyRate(Waehrung hWaehrung)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // An ID above 0 updates that row, and otherwise a new row is inserted. The object's
          // m_iID is not changed by the insert.
          if (hWaehrung.m_iID > 0)
          {
            hCommand.CommandText = "UPDATE Waehrung SET Kürzel = " + GetSqlString(hWaehrung.m_strKürzel) + ", Beschreibung = " + GetSqlString(hWaehrung.m_strBeschreibung) + ", BenutztVonFremd =" + this.GetSqlInt32(hWaehrung.m_iBenutztVonFremd) + " WHERE ID = " + this.GetSqlInt32(hWaehrung.m_iID);
          }
          else
          {
            hCommand.CommandText = "INSERT INTO Waehrung (Kürzel, Beschreibung, BenutztVonFremd) VALUES ( " + GetSqlString(hWaehrung.m_strKürzel) + ", " + GetSqlString(hWaehrung.m_strBeschreibung) + ", " + this.GetSqlInt32(hWaehrung.m_iBenutztVonFremd) + ")";
          }

          hCommand.ExecuteNonQuery();
        }
      }
    }

    public override void SetCurrencyRates(IList<Waehrung> hWaehrungsList)
    {
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // One parameter per stored entry is added, named @ID0, @ID1 and so on. E.g. entries with
          // IDs 3, 0 and 7 give "WHERE ID NOT IN (@ID0, @ID1)" bound to 3 and 7.
          List<string> hIDs = new List<string>();
          foreach (var hEntry in hWaehrungsList)
          {
            if (hEntry.m_iID > 0)
              hIDs.Add(this.AddParameter(hCommand, "@ID" + hIDs.Count, hEntry.m_iID).ParameterName);
          }
          // With no stored IDs in the list the DELETE has no WHERE clause and removes every
          // currency row.
          hCommand.CommandText = "DELETE FROM Waehrung" + (hIDs.Count > 0 ? " WHERE ID NOT IN (" + string.Join(", ", hIDs) + ")" : "");
          hCommand.ExecuteNonQuery();
        }
      }
      // Saving runs after the delete so that newly inserted rows are not pruned. Each
      // SetCurrencyRate call opens its own connection.
      foreach (var entry in hWaehrungsList)
      {
        this.SetCurrencyRate(entry);
      }
    }

    /// <summary>
    /// Prüft, ob in der Buchhaltung für ein vollautomatisch Erzeugtes Dokument (PDF - XML - DCN -etc) bereits eine Buchung mit der gleichen RefNr. vorhanden ist.
    /// Die STeuerdatenbank wird hier aber nicht geprüft!
    /// </summary>
    /// <param name="strRefNr">die eindeutige Dokumentenreferenznummer von vollautomatischen Dokumenten.</param>
    /// <returns>true, wenn die RefNr. schon mal verwendet wurde.</returns>
    public override bool CheckDuplicateRefNr(int iBuchungsID, string strRefNr, int iYear)
    {
      // zuerst Pool checken
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        // The pool is checked first, and only rows of other bookings count, since a match with
        // iBuchungsID itself is skipped.
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          hCommand.CommandText = "SELECT ID, RefNr FROM PoolBuchung where RefNr = " + this.GetSqlString(strRefNr);

          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            while (hDataReader.Read())
            {
              if (hDataReader.GetInt32(0) != iBuchungsID)
              {
                // Spaces and leading zeros are stripped from the stored value and leading zeros
                // from the given one before they are compared.
                if (hDataReader.GetString(1).Replace(" ", "").TrimStart(new char[] { '0' }).Equals(strRefNr.TrimStart('0')))
                  return true;
              }
            }
          }
        }
      }

      // H-Tabellen des angegebenen und des vorherigen Jahres prüfen
      List<int> iaFibuYears = this.GetAvailableFibuYears();
      // Two passes check iYear and then iYear - 1, and only years returned by
      // GetAvailableFibuYears are opened.
      for (int j = 1; j < 3; iYear--, j++)
      {
        if (iaFibuYears.Contains(iYear))
        {
          using (DbConnection hFibuDBCon = OpenConnection("fibu" + iYear.ToString()))
          {
            using (DbCommand hCommand = this.GetNewCommandObject())
            {
              hCommand.Connection = hFibuDBCon;
              for (int i = 1; i < 13; i++)
              {
                try
                {
                  // The table name is H plus the two-digit year and two-digit month, e.g. 2024 and
                  // month 3 give H2403. Substring(2, 2) needs a year of at least four digits.
                  string strYear = iYear.ToString().Substring(2, 2) + (i).ToString().PadLeft(2, '0');
                  hCommand.CommandText = "SELECT REFNR FROM H" + strYear + " WHERE REFNR = " + this.GetSqlString(strRefNr);

                  using (DbDataReader hDataReader = hCommand.ExecuteReader())
                  {
                    while (hDataReader.Read())
                    {
                      // The same normalisation as in the pool check applies. Booking IDs are not
                      // compared in the fibu tables, and a missing month table throws into the
                      // catch and is skipped.
                      if (hDataReader.GetString(0).Replace(" ", "").TrimStart(new char[] { '0' }).Equals(strRefNr.TrimStart('0')))
                        return true;
                    }
                  }
                }
                catch (Exception)
                {
                }
              }
            }
          }
        }
      }
      return false;
    }

    /// <summary>
    /// Stellt fest, ob die angegebene Tabelle in der Fibu, die vom Adapter für die gedachte Verbindung vorgesehen ist, existiert.
    /// </summary>
    /// <param name="strTableName">Der Name der Tabelle.</param>
    /// <returns>true, falls die Tabelle existiert ansonsten false</returns>
    public override bool CheckIfTableExists(string strTableName)
    {
      // Always looks in the fibu database of m_iLastFibuDbYear, through the overload that takes a
      // connection.
      using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
      {
        return (this.CheckIfTableExists(strTableName, hFibuDBCon));
      }
    }

    public override bool CheckIfColumnExists(string strTableName, string strColumnName)
    {
      using (DbConnection hFibuDBCon = OpenConnection("fibu" + this.m_iLastFibuDbYear.ToString()))
      {
        return (this.CheckIfColumnExists(strTableName, strColumnName, hFibuDBCon));
      }
    }


    public override bool HBCIBuchungMD5Exists(Buchung hBuchung, string strBuchungMD5, HausbankKonto hBank)
    {
      // A booking counts as known when the pool has at least one row with the same MD5 and booking
      // date.
      int iFound = 0;
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          hCommand.CommandText = "SELECT count(*) FROM HBCIBuchungen WHERE BuchungMD5 = " + GetSqlString(strBuchungMD5) + " AND BuchDatum = " + this.GetSqlDateTime(hBuchung.Datum);
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            if (hDataReader.Read())
              iFound = hDataReader.GetInt32(0);
          }
        }
      }

      return (iFound > 0);
    }

    public override bool SetHBCIBuchungMD5(Buchung hBuchung, string strBuchungMD5, HausbankKonto hbank)
    {
      int iFound = 0;
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // The existence check and the insert share one connection. true means a new row was
          // written, and false means the MD5 and date pair was already there.
          hCommand.CommandText = "SELECT count(*) FROM HBCIBuchungen WHERE BuchungMD5 = " + GetSqlString(strBuchungMD5) + " AND BuchDatum = " + this.GetSqlDateTime(hBuchung.Datum);
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            if (hDataReader.Read())
              iFound = hDataReader.GetInt32(0);
          }


          if (iFound <= 0)
          {
            // ImportDatum is taken from the bank account's LastHBCIImport, so that value should be
            // set before the call.
            hCommand.CommandText = "INSERT INTO HBCIBuchungen (BuchungMD5, ImportDatum, BuchDatum) VALUES (" + this.GetSqlString(strBuchungMD5) + ", " + this.GetSqlDateTime(hbank.LastHBCIImport) + ", " + this.GetSqlDateTime(hBuchung.Datum) + ")";
            hCommand.ExecuteNonQuery();
            return true;
          }
        }
      }
      return false;
    }

    public override int GetOnlineAPID24Konto(int KontoID, int APIType)
    {
      // -1 means no mapping exists for this account and API type, and with several rows only the
      // first one read is returned.
      int retVal = -1;
      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;

          hCommand.CommandText = "SELECT D24Konto FROM OnlineAPIKontoZuordnung WHERE APIKonto = " + this.GetSqlInt32(KontoID) + " AND APIType = " + this.GetSqlInt32(APIType);
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            if (hDataReader.Read())
              retVal = hDataReader.GetInt32(0);
          }
        }
      }
      return retVal;
    }
    public override bool SetOnlineAPIKontoToD24(int KontoID, int D24KontoID, int APIType)
    {
      // An existing mapping is never overwritten, and the method returns false without touching
      // it.
      if (this.GetOnlineAPID24Konto(KontoID, APIType) != -1)
        return false;

      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          try
          {
            hCommand.CommandText = "INSERT INTO OnlineAPIKontoZuordnung (APIKonto, D24Konto, APIType) VALUES (" + this.GetSqlInt32(KontoID) + ", " + this.GetSqlInt32(D24KontoID) + ", " + this.GetSqlInt32(APIType) + ")";
            hCommand.ExecuteNonQuery();
            return true;
          }
          catch (Exception)
          {
            // A failed insert is reported as false instead of an exception.
            return false;
          }
        }
      }
    }

    public override Dictionary<int, Dictionary<string, string>> GetOCRSettings()
    {
      Dictionary<int, Dictionary<string, string>> dReturn = new Dictionary<int, Dictionary<string, string>>();
      bool bDefaultSettings = false;

      using (DbCommand hCommand = this.GetNewCommandObject())
      {
        using (DbConnection hPoolDBCon = OpenConnection("pool"))
        {
          hCommand.Connection = hPoolDBCon;
          // The rows for Konto -1 and -2 are created with the same default keyword lists whenever
          // they are missing, so the result always holds both of them.
          hCommand.CommandText = "SELECT Konto FROM OCRSettings WHERE Konto = -1";
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            bDefaultSettings = hDataReader.Read();
          }
          if (!bDefaultSettings)
          {
            hCommand.CommandText = "INSERT INTO OCRSettings (Konto, Betrag, Beleg, Datum, Faellig, BelegEx) VALUES (-1, 'Rechnungsbetrag, Endbetrag, Gesamtbetrag, Gesamtsumme, Gesamtpreis, Endsumme, Brutto, Rg.-Betrag', 'Rechnungsnummer, Rechnungsnr., Belegnummer, Rechnung Nr, Beleg-Nr, Beleg Nummer, Nummer', 'Rechnungsdatum, Datum', 'Fälligkeitsdatum, Fällig, Faellig, bis zum','')";
            hCommand.ExecuteNonQuery();
          }
          hCommand.CommandText = "SELECT Konto FROM OCRSettings WHERE Konto = -2";
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            bDefaultSettings = hDataReader.Read();
          }
          if (!bDefaultSettings)
          {
            hCommand.CommandText = "INSERT INTO OCRSettings (Konto, Betrag, Beleg, Datum, Faellig, BelegEx) VALUES (-2, 'Rechnungsbetrag, Endbetrag, Gesamtbetrag, Gesamtsumme, Gesamtpreis, Endsumme, Brutto, Rg.-Betrag', 'Rechnungsnummer, Rechnungsnr., Belegnummer, Rechnung Nr, Beleg-Nr, Beleg Nummer, Nummer', 'Rechnungsdatum, Datum', 'Fälligkeitsdatum, Fällig, Faellig, bis zum','')";
            hCommand.ExecuteNonQuery();
          }

          hCommand.CommandText = "SELECT Konto, Betrag, Beleg, Datum, Faellig, BelegEx FROM OCRSettings";
          using (DbDataReader hDataReader = hCommand.ExecuteReader())
          {
            while (hDataReader.Read())
            {
              // Each row's Konto maps to a dictionary with the keys BETRAG, BELEG, DATUM, FAELLIG
              // and BELEGEX. Null columns become "", and BelegEx is tested explicitly.
              Dictionary<string, string> dInner = new Dictionary<string, string>
              {
                  { "BETRAG", hDataReader[1].ToString() },
                  { "BELEG", hDataReader[2].ToString() },
                  { "DATUM", hDataReader[3].ToString() },
                  { "FAELLIG", hDataReader[4].ToString() },
                  { "BELEGEX",(hDataReader.IsDBNull(5) ? "": hDataReader[5].ToString()) }
              };
              // Dictionary.Add throws if two rows share a Konto, so Konto has to be unique in
              // OCRSettings.
              dReturn.Add(hDataReader.GetInt32(0), dInner);
            }
          }
        }
      }
      return dReturn;
    }
  }
}
