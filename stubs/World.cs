// Stand-in for the game server's API, not the game: the block base type and the flags that
// block types carry.
namespace Eco.World.Blocks
{
    using System;

    /// <summary>
    /// One cell of the world.
    /// </summary>
    public class Block
    {
    }

    /// <summary>
    /// The block fills its cell, like terrain.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SolidAttribute : Attribute
    {
    }

    /// <summary>
    /// The block counts as a wall.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class WallAttribute : Attribute
    {
    }

    /// <summary>
    /// The block counts as built by a player.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ConstructedAttribute : Attribute
    {
    }
}
