// Stand-in for the game server's API, not the game: skills, talents and the skill gate on
// recipes.
namespace Eco.Gameplay.Skills
{
    using System;

    public class Skill
    {
    }

    public class Talent
    {
    }

    /// <summary>
    /// The skill and level that a crafter needs for the recipe.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class RequiresSkillAttribute : Attribute
    {
        private readonly Type skillType;
        private readonly int level;

        public RequiresSkillAttribute(Type skillType, int level)
        {
            this.skillType = skillType;
            this.level = level;
        }

        public Type SkillType { get { return this.skillType; } }
        public int Level { get { return this.level; } }
    }
}
