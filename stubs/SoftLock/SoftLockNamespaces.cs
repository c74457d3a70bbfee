// Stand-in for the licence library's namespaces SoftLock and SoftLockHelper, which ObroMex names in
// `using` lines only; the library is not served and nothing in it is called.
namespace SoftLock
{
}

namespace SoftLockHelper
{
}
