using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace ValneTro
{
    public partial class Communication : IDisposable
    {

    }
}
