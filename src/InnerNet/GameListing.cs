/*
 * Gives a native object pointer a managed wrapper with nothing beyond the base constructor.
 */
using System;

namespace InnerNet
{
    public class GameListing : Il2CppSystem.Object
    {
        public GameListing(IntPtr pointer) : base(pointer) { }
    }
}
