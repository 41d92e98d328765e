/*
 * Holds the program-wide version constant, currently 4.
 */
using System;

namespace IXTENOR
{
    class Defines
    {
        public const int Version = 4;
    }
}
