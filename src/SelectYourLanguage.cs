using System;
using System.Drawing;
using System.Windows.Forms;
namespace CineToVidPro
{
    // TEMPORARY SKELETON: to be replaced by the real class (its issue).
    public class SelectYourLanguage : Form { }
}
