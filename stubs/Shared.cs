// Stand-in for the game server's API, not the game: localized text, grid positions and the
// serialization marker, as far as the mod's files use them.
namespace Eco.Shared.Localization
{
    /// <summary>
    /// A piece of text shown to players.
    /// </summary>
    public class LocString
    {
        private readonly string text;

        public LocString(string text)
        {
            this.text = text;
        }

        public override string ToString()
        {
            return this.text;
        }
    }

    public static class Localizer
    {
        /// <summary>
        /// Marks a string for translation; the stand-in keeps it as it is.
        /// </summary>
        public static LocString DoStr(string text)
        {
            return new LocString(text);
        }
    }
}

namespace Eco.Shared.Math
{
    /// <summary>
    /// A whole-block position or offset in the world grid.
    /// </summary>
    public struct Vector3i
    {
        private readonly int x;
        private readonly int y;
        private readonly int z;

        public Vector3i(int x, int y, int z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public int X { get { return this.x; } }
        public int Y { get { return this.y; } }
        public int Z { get { return this.z; } }
    }
}

namespace Eco.Shared.Serialization
{
    using System;

    /// <summary>
    /// Marks a type that is saved with the world.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SerializedAttribute : Attribute
    {
    }
}
