using System;
using System.Windows.Forms;

namespace MySQL_Manager
{
    /// <summary>
    /// RichTextBox that resets its word-selection state once its handle exists, for use inside a
    /// SplitContainer.
    /// </summary>
    public class FixedRichTextBox : RichTextBox
    {
        /// <summary>Allows you to use a RichTextbox on a SplitContainer</summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            // The base call comes first so the window handle exists before the property is
            // toggled.
            base.OnHandleCreated(e);

            //See: http://support.microsoft.com/kb/813791
            if (!AutoWordSelection)
            {
                //This triggers the bug
                AutoWordSelection = true;
                //This toggles it back off again
                AutoWordSelection = false;
            }
        }
    }
}
