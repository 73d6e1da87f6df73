using System.Windows.Forms;

namespace BFDX.Windows.Forms
{
    /// <summary>
    /// Small working replacement for the maker's numeric box: a NumericUpDown that holds the three
    /// settings the designer gives it.
    /// </summary>
    public class ExNumericUpDown : NumericUpDown
    {
        public bool Arithmetic { get; set; }

        public string MaximumText { get; set; }

        public string MinimumText { get; set; }
    }
}
