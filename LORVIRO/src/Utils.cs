namespace LORVIRO
{
    /// <summary>
    /// Bare files in namespace LORVIRO.X reach LORVIRO.Utils before any using directive, and
    /// some name LORVIRO.Utils outright; it is the same class as LORVIRO.Att.Utils.
    /// </summary>
    public class Utils : LORVIRO.Att.Utils
    {
    }
}

namespace LORVIRO.Controls
{
    /// <summary>
    /// DeviceForm names LORVIRO.Controls.Utils; the same class as LORVIRO.Att.Utils.
    /// </summary>
    public class Utils : LORVIRO.Att.Utils
    {
    }
}

namespace LORVIRO.Entity
{
    /// <summary>
    /// A provider names LORVIRO.Entity.Utils; the same class as LORVIRO.Att.Utils.
    /// </summary>
    public class Utils : LORVIRO.Att.Utils
    {
    }
}
