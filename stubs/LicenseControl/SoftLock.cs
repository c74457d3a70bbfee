// Stand-in for the licence library Shetab.LicenseControl, which no registry serves. It answers as a
// licence server that always refuses: no lock is ever found and no registration is ever returned.
namespace Shetab.LicenseControl.Helper
{
    public class SoftLock
    {
        public SoftLock(int productCode)
        {
        }

        public void CheckLock()
        {
        }

        public object GetRegistrationInfo()
        {
            return null;
        }
    }
}
