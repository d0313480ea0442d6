using System.Windows.Forms;

namespace EditeurSOLROBEX.GrillesRecap
{
    /// <summary>
    /// A call-back method to use when something interesting happens within the browser component.
    /// </summary>
    /// <param name="sender">always <b>this</b> pointer of the "publishing" object.</param>
    /// <param name="e">arguments with <see cref="LayoutChoosedArgs.Modele"/> specifying the
    ///     layout the user has chosen.</param>
    public delegate void LayoutChoosedHandler(object sender, LayoutChoosedArgs e);
}
