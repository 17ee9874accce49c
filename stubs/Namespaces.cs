// Stand-in for the game server's API and the outside mod framework, not the game: the door
// base that the arch doors extend, and every other namespace that the mod's files import.
// The compiler sees a namespace of another assembly only when it holds a type, so each holds
// one internal placeholder.
namespace Eco.EM.Components
{
    using Eco.Gameplay.Objects;

    /// <summary>
    /// The outside framework's door that opens for players; the stand-in adds nothing to
    /// WorldObject.
    /// </summary>
    public class AutoDoor : WorldObject
    {
    }
}

namespace Eco.EM.Framework.Resolvers
{
    internal class Placeholder
    {
    }
}

namespace Eco.EM.Framework.Utilities
{
    internal class Placeholder
    {
    }
}

namespace Eco.Game.Settlements
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Blocks
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Civics.Titles
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Components.Storage
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Disasters
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Economy
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Housing
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Interactions
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Minimap
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Modules
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Occupancy
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Pipes.Gases
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Pipes.LiquidComponents
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Players
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Property
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Rendering
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Stats
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Systems.Chat
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Systems.Messaging.Chat.Channels
{
    internal class Placeholder
    {
    }
}

namespace Eco.Gameplay.Systems.Tooltip
{
    internal class Placeholder
    {
    }
}

namespace Eco.Shared.Items
{
    internal class Placeholder
    {
    }
}

namespace Eco.Shared.Services
{
    internal class Placeholder
    {
    }
}

namespace Eco.Shared.Utils
{
    internal class Placeholder
    {
    }
}

namespace Eco.Shared.View
{
    internal class Placeholder
    {
    }
}

namespace Eco.Simulation.Types
{
    internal class Placeholder
    {
    }
}
