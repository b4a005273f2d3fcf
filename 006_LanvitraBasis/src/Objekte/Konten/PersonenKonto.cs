using System;

namespace Lanvitra.Basis.Objekte.Konten
{
    /// <summary>
    /// A personal account (customer or supplier): address, bank, payment terms and dunning
    /// address. Base of Debitor and Kreditor; the fields are those of PoolDebitor/PoolKreditor.
    /// Kept as properties, since ReloadPersKonto copies them by reflection.
    /// </summary>
    public class PersonenKonto : Konto
    {
        public string Name1 { get; set; }
        public string Name2 { get; set; }
        public string Strasse { get; set; }
        public string PLZ { get; set; }
        public string Ort { get; set; }
        public string Laenderkennung { get; set; }
        public string BLZ { get; set; }
        public string Bank { get; set; }
        public string Konto { get; set; }
        public string IBAN { get; set; }
        public string BIC { get; set; }
        public string Kontoinhaber { get; set; }
        public string Telefon { get; set; }
        public string Telefon1 { get; set; }
        public string Telefon2 { get; set; }
        public string Telefon3 { get; set; }
        public string SachbearbeiterName1 { get; set; }
        public string SachbearbeiterName2 { get; set; }
        public string SachbearbeiterName3 { get; set; }
        public string Mobil1 { get; set; }
        public string Mobil2 { get; set; }
        public string Fax { get; set; }
        public string EMail { get; set; }
        public string Homepage { get; set; }
        public string MahnAnrede { get; set; }
        public string MahnName1 { get; set; }
        public string MahnName2 { get; set; }
        public string MahnStrasse { get; set; }
        public string MahnPLZ { get; set; }
        public string MahnOrt { get; set; }
        public string MahnLaenderKennung { get; set; }
        public string Alpha { get; set; }
        public int SkontoTage1 { get; set; }
        public int SkontoTage2 { get; set; }
        public int SkontoTage3 { get; set; }
        public decimal? SkontoProzent1 { get; set; }
        public decimal? SkontoProzent2 { get; set; }
        public decimal? SkontoProzent3 { get; set; }
        public int ZahlungsfristTage { get; set; }
        /// <summary>A Lanvitra.Basis.Enums.Zahlungsart value.</summary>
        public byte Zahlungsart { get; set; }
        public string UStID { get; set; }
        public int ZVBankkonto { get; set; }
        public string OPGroupBy { get; set; }

        public PersonenKonto()
        {
        }

        /// <summary>
        /// Name1 and Name2 joined by a blank.
        /// </summary>
        public string DisplayName
        {
            get { return ((Name1 ?? string.Empty) + " " + (Name2 ?? string.Empty)).Trim(); }
        }

        /// <summary>
        /// The search name (Alpha), or Name1 when it is empty.
        /// </summary>
        public string DisplayShortName
        {
            get { return string.IsNullOrEmpty(Alpha) ? (Name1 ?? string.Empty) : Alpha; }
        }

        /// <summary>
        /// Name1 and Name2 on two lines.
        /// </summary>
        public string DisplayNameTwoLines
        {
            get
            {
                if (string.IsNullOrEmpty(Name2))
                    return Name1 ?? string.Empty;
                return (Name1 ?? string.Empty) + Environment.NewLine + Name2;
            }
        }

        /// <summary>
        /// True when the term (case-insensitive) occurs in the account number, the names, the
        /// search name, street, postcode or town.
        /// </summary>
        public bool ContainsSearchterm(string strTerm)
        {
            if (string.IsNullOrEmpty(strTerm))
                return true;

            string strLower = strTerm.ToLower();
            foreach (string strValue in new string[] { ID.ToString(), Name1, Name2, Alpha, Strasse, PLZ, Ort })
            {
                if (!string.IsNullOrEmpty(strValue) && strValue.ToLower().Contains(strLower))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Reloads the account from the database; Debitor and Kreditor read their own tables.
        /// </summary>
        public virtual void ReloadPersKonto()
        {
        }

        /// <summary>
        /// Takes the payment terms of the target (collective) account where this account has none.
        /// </summary>
        public virtual void UpdatePerskontoFromZiel(PersonenKonto ktoZiel)
        {
            if (ktoZiel == null)
                return;

            if (SkontoTage1 <= 0)
                SkontoTage1 = ktoZiel.SkontoTage1;
            if (SkontoTage2 <= 0)
                SkontoTage2 = ktoZiel.SkontoTage2;
            if (SkontoTage3 <= 0)
                SkontoTage3 = ktoZiel.SkontoTage3;
            if (!SkontoProzent1.HasValue || SkontoProzent1 <= 0)
                SkontoProzent1 = ktoZiel.SkontoProzent1;
            if (!SkontoProzent2.HasValue || SkontoProzent2 <= 0)
                SkontoProzent2 = ktoZiel.SkontoProzent2;
            if (!SkontoProzent3.HasValue || SkontoProzent3 <= 0)
                SkontoProzent3 = ktoZiel.SkontoProzent3;
            if (ZahlungsfristTage <= 0)
                ZahlungsfristTage = ktoZiel.ZahlungsfristTage;
            if (Zahlungsart == 0)
                Zahlungsart = ktoZiel.Zahlungsart;
        }

        public override string ToString()
        {
            return ID.ToString() + " " + DisplayName;
        }
    }
}
