/*
 * Makes ListBox.RefreshItem callable through RefreshItemIndex, which redraws one item between
 * BeginUpdate and EndUpdate and discards any exception raised.
 */
using System;
using System.Windows.Forms;

namespace Lanvitra.Controls
{
    public class RefreshableListBox : ListBox
    {
        protected override void RefreshItem(int index)
        {
            base.RefreshItem(index);
        }


        public void RefreshItemIndex(int index)
        {
            try
            {
                BeginUpdate();
                RefreshItem(index);
                EndUpdate();
            }
            catch (Exception)
            {
            }
        }
    }
}
