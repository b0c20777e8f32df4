/*
 * A read-only grid of a List of T: AddData appends to Datas and rebinds so the new row shows.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin
{
    /// <summary>A read-only grid over a list; setting AdaPerubahan ("has changes") shows the list again.</summary>
    public class UcGrid<T> : DataGridView
    {
        private bool adaPerubahan;

        public UcGrid()
        {
            ReadOnly = true;
            AllowUserToAddRows = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
        }

        public List<T> Datas { get; set; } = new List<T>();

        public bool AdaPerubahan
        {
            get => adaPerubahan;
            set
            {
                adaPerubahan = value;
                if (!value)
                    return;
                // Clearing first makes the grid rebind; a List raises no change events, and
                // reassigning the same list is no change.
                DataSource = null;
                DataSource = Datas;
                // Reading AdaPerubahan after any set gives false.
                adaPerubahan = false;
            }
        }

        public void AddData(T data)
        {
            Datas.Add(data);
            AdaPerubahan = true;
        }
    }
}
