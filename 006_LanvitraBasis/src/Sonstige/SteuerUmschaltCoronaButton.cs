/*
 * Provides a flat 21-pixel button that takes over the left 21 pixels of an existing control. The
 * constructor places the button where the control started, optionally adds it to the control's
 * parent, and then shifts and narrows the control. UseUmschaltButton enables the button with a
 * green border only when the context, pool period, booking date and the given Sachkonto pass a
 * chain of checks. Otherwise it disables the button and returns the border to the background
 * colour.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Lanvitra.Basis.Objekte.Konten;
using Lanvitra.Basis.Properties;

namespace Lanvitra.Basis.Sonstige
{
    public class SteuerUmschaltCoronaButton : Button
    {
        /// <summary>
        /// disable focus-border for buttons
        /// </summary>
        protected override bool ShowFocusCues { get { return false; } }

        /// <summary>
        /// SteuerUmschaltCoronaButton creates a new Button on a parent
        /// </summary>
        /// <param name="parent">control to draw next to in order to reduce its size</param>
        public SteuerUmschaltCoronaButton(Control parent, bool addToParent = true)
        {
            AutoSize = false;
            Size = new Size(21, 21);
            ImageAlign = ContentAlignment.MiddleCenter;
            Text = "";
            BackColor = Color.Transparent;
            Location = new Point(parent.Location.X, parent.Location.Y);
            BackgroundImage = Properties.Resources.ChangeArrows;
            BackgroundImageLayout = ImageLayout.Stretch;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderColor = Color.FromArgb(239, 243, 231);
            FlatAppearance.BorderSize = 1;
            BackColor = Color.FromArgb(239, 243, 231);

            // With addToParent set, parent.Parent must be non-null; without it, the caller has to
            // add the button itself.
            if (addToParent) parent.Parent.Controls.Add(this);
            // The shift and the width cut both equal the button's 21-pixel width.
            parent.Location = new Point(parent.Location.X + 21, parent.Location.Y);
            parent.Size = new Size(parent.Size.Width - 21, parent.Size.Height);
            BringToFront();
        }

        /// <summary>
        /// UseUmschaltButton evaluates if clicking the button would have an impact
        /// </summary>
        public void UseUmschaltButton(int? iSako, DateTime? buchDatum)
        {
            // A missing account or booking date falls through to the disabled state.
            if (AppContext.Context.FibuIsDE() && iSako.HasValue && buchDatum.HasValue)
			{
                if ((AppContext.Context.CurrentPool.PoolYear == 2020 && AppContext.Context.CurrentPool.PoolMonth >= 7 && AppContext.Context.CurrentPool.PoolMonth <= 12) ||
                    (AppContext.Context.CurrentPool.PoolYear == 2021 && AppContext.Context.CurrentPool.PoolMonth == 1))
                {
                    if (buchDatum >= new DateTime(2020, 07, 01) && buchDatum <= new DateTime(2020, 12, 31))
                    {
                        Sachkonto currentSako = AppContext.Context.DBContext.GetSachkonto((int)iSako);
                        if (currentSako != null)
                        {
                            decimal? sakoTaxPercentage = AppContext.Context.DBContext.GetTaxPercentage(currentSako);
                            // This limits IDs to 1 up to 10^length − 1. For example, a length of 4
                            // allows 1 to 9999.
                            if (!currentSako.SteuerEditierbar && !currentSako.IstMwStNichtVorsteuer && !currentSako.Ist13b && !currentSako.IstEUKonto && sakoTaxPercentage != null && currentSako.ID > 0 && currentSako.ID < Math.Pow(10, AppContext.Context.KtoRahmen.m_iSachkontoLength))
                            {
                                // Requiring exactly length digits makes the division below give
                                // the leading digit.
                                if (currentSako.ID.ToString().Length == AppContext.Context.KtoRahmen.m_iSachkontoLength)
                                {
                                    // For example, length 4 and ID 8400 give 8400 / 1000 = 8.4,
                                    // which the cast truncates to 8.
                                    int sakoStelle = (int)(currentSako.ID / (Math.Pow(10, (AppContext.Context.KtoRahmen.m_iSachkontoLength - 1))));
                                    if (sakoStelle != AppContext.Context.KtoRahmen.m_iErloesKlasse)
                                    {
                                        // The goods class passes only when
                                        // KonjunkturPaketUmstellungWaren is set.
                                        if (sakoStelle != AppContext.Context.KtoRahmen.m_iWarenKlasse || (sakoStelle == AppContext.Context.KtoRahmen.m_iWarenKlasse && AppContext.Context.KtoRahmen.KonjunkturPaketUmstellungWaren))
                                        {
                                            Enabled = true;
                                            FlatAppearance.BorderColor = Color.Green;
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Every failed check ends here.
            Enabled = false;
            FlatAppearance.BorderColor = Color.FromArgb(239, 243, 231);
        }
    }
}
