// Stand-in for the game server's API, not the game: the server's own content that the mod's
// recipes and items name, as empty classes of the right base.
namespace Eco.Mods.TechTree
{
    using Eco.Gameplay.Items;
    using Eco.Gameplay.Objects;
    using Eco.Gameplay.Skills;

    public class MortaringSkill : Skill
    {
        /// <summary>
        /// Scales ingredient amounts by the crafter's Mortaring level.
        /// </summary>
        public static readonly object MultiplicativeStrategy = new object();
    }

    public class MortaringFocusedSpeedTalent : Talent
    {
    }

    public class MortaringParallelSpeedTalent : Talent
    {
    }

    public class HammerItem : Item
    {
    }

    public class StoneItem : Item
    {
    }

    public class MortarItem : Item
    {
    }

    public class MortaredStoneItem : Item
    {
    }

    public class MortaredSandstoneItem : Item
    {
    }

    public class MortaredGraniteItem : Item
    {
    }

    public class MortaredLimestoneItem : Item
    {
    }

    public class MasonryTableObject : WorldObject
    {
    }
}
