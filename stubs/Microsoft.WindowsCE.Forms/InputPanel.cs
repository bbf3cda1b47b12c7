// Stand-in for the Windows CE on-screen keyboard (Microsoft.WindowsCE.Forms.InputPanel).
// This machine has no soft input panel: the flag is kept so the program runs, nothing is shown.
namespace Microsoft.WindowsCE.Forms
{
    /// <summary>
    /// The handheld's soft input panel; Enabled shows or hides it.
    /// </summary>
    public class InputPanel
    {
        private bool _bEnabled;

        public InputPanel()
        {
        }

        public bool Enabled
        {
            get
            {
                return _bEnabled;
            }
            set
            {
                _bEnabled = value;
            }
        }
    }
}
