/*
 * Wraps a native object pointer in a managed class that adds no members.
 */
namespace Il2CppSystem.Security.AccessControl
{
	public class QualifiedAce : Il2CppSystem.Object
	{
		public QualifiedAce(nint pointer) : base(pointer)
		{
		}
	}
}
