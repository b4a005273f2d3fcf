using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace Lanvitra.Basis.UI.Extras
{
    /// <summary>
    /// A scrolling list of settings for the Extras screens: each row shows one property of a
    /// settings object (options, user, administrator options) as a check box (bool) or a text box
    /// (text and numbers). Apply writes the edited values back; a value that does not convert is
    /// reported and nothing is written.
    /// </summary>
    internal class EinstellungenListe : TableLayoutPanel
    {
        private class Eintrag
        {
            public Func<object> Ziel;
            public PropertyInfo Property;
            public Control Control;
            public string Text;
        }

        private readonly List<Eintrag> m_listEintraege = new List<Eintrag>();
        private readonly Font m_hFont = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));

        public EinstellungenListe()
        {
            AutoScroll = true;
            ColumnCount = 2;
            ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 330F));
            ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            Padding = new Padding(6);
            BackColor = Color.White;
        }

        /// <summary>A heading row above the following settings.</summary>
        public void AddGruppe(string strText)
        {
            Label l = new Label
            {
                Text = strText,
                AutoSize = true,
                Font = new Font(m_hFont, FontStyle.Bold),
                ForeColor = Color.FromArgb(95, 116, 138),
                Margin = new Padding(0, 10, 0, 4)
            };
            Controls.Add(l, 0, RowCount);
            SetColumnSpan(l, 2);
            RowCount++;
        }

        /// <summary>
        /// A row for the property strProperty of the object that ziel returns (read again on
        /// Apply, so the current object is always written).
        /// </summary>
        public void Add(string strText, Func<object> ziel, string strProperty)
        {
            object hZiel = ziel();
            PropertyInfo pi = hZiel.GetType().GetProperty(strProperty);
            object value = pi.GetValue(hZiel, null);

            Control c;
            if (pi.PropertyType == typeof(bool))
            {
                c = new CheckBox { Checked = (bool)value, AutoSize = true, Text = string.Empty };
            }
            else
            {
                c = new TextBox { Text = Format(value), Width = 260 };
            }
            c.Font = m_hFont;
            c.Name = strProperty;
            c.Enabled = pi.CanWrite;

            Label l = new Label { Text = strText, AutoSize = true, Font = m_hFont, Margin = new Padding(3, 6, 3, 3) };
            Controls.Add(l, 0, RowCount);
            Controls.Add(c, 1, RowCount);
            RowCount++;

            m_listEintraege.Add(new Eintrag { Ziel = ziel, Property = pi, Control = c, Text = strText });
        }

        /// <summary>The edit control of a property (for the screens' own checks).</summary>
        public Control this[string strProperty]
        {
            get { return m_listEintraege.Find(e => e.Property.Name == strProperty)?.Control; }
        }

        private static string Format(object value)
        {
            if (value == null)
                return string.Empty;
            if (value is decimal)
                return ((decimal)value).ToString(CultureInfo.CurrentCulture);
            return value.ToString();
        }

        /// <summary>
        /// Writes every value back. False (and a message naming the setting) when a value does not
        /// fit its type; then nothing has been written.
        /// </summary>
        public bool Apply(Form owner)
        {
            List<KeyValuePair<Eintrag, object>> listWerte = new List<KeyValuePair<Eintrag, object>>();
            foreach (Eintrag e in m_listEintraege)
            {
                if (!e.Property.CanWrite)
                    continue;
                object value;
                if (!TryConvert(e, out value))
                {
                    Lanravan.UI.MessageBoxEx.Show(owner, "Ungültiger Wert für \"" + e.Text + "\".", Global.RES("IDS_ERROR"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                    e.Control.Focus();
                    return false;
                }
                listWerte.Add(new KeyValuePair<Eintrag, object>(e, value));
            }
            foreach (KeyValuePair<Eintrag, object> kv in listWerte)
                kv.Key.Property.SetValue(kv.Key.Ziel(), kv.Value, null);
            return true;
        }

        private static bool TryConvert(Eintrag e, out object value)
        {
            value = null;
            if (e.Control is CheckBox)
            {
                value = ((CheckBox)e.Control).Checked;
                return true;
            }

            string strText = e.Control.Text.Trim();
            Type type = e.Property.PropertyType;
            Type underlying = Nullable.GetUnderlyingType(type);
            if (underlying != null)
            {
                if (strText.Length == 0)
                    return true;
                type = underlying;
            }

            if (type == typeof(string))
            {
                value = e.Control.Text;
                return true;
            }
            if (type == typeof(int))
            {
                int i;
                if (!int.TryParse(strText, NumberStyles.Integer, CultureInfo.CurrentCulture, out i))
                    return false;
                value = i;
                return true;
            }
            if (type == typeof(decimal))
            {
                decimal d;
                if (!decimal.TryParse(strText, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                    return false;
                value = d;
                return true;
            }
            return false;
        }
    }
}
