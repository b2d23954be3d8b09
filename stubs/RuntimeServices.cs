// Stand-in for the Boo runtime (Boo.Lang.Runtime), which no registry serves: only the call ScoreScript makes.
namespace Boo.Lang.Runtime
{
    public static class RuntimeServices
    {
        public static string op_Addition (string lhs, object rhs) {
            return lhs + rhs;
        }
    }
}
