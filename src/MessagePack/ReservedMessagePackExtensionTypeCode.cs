using System;

namespace MessagePack
{
    public static class ReservedMessagePackExtensionTypeCode
    {
        /// <summary>
        /// MessagePack reserves negative extension codes, and -1 is its timestamp type.
        /// </summary>
        public const SByte DateTime = -1;
    }
}
