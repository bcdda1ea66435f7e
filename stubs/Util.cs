// Stand-in for the ASCOM Platform's Util class, which no package registry serves. The driver only
// creates and disposes it, so it holds nothing.
using System;

namespace ASCOM.Utilities
{
    public class Util : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
