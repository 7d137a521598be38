using System.Windows.Forms;

namespace AxBASICINFOLib
{
    /// <summary>
    /// The AxHost wrapper of the BasicInfo ActiveX control, created by BasicInfoClass's CLSID.
    /// </summary>
    public class AxBasicInfo : AxHost
    {
        public AxBasicInfo() : base(typeof(BASICINFOLib.BasicInfoClass).GUID.ToString())
        {
        }
    }
}
