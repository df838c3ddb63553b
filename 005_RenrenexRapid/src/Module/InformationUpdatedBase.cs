/*
 * Gives each kind of updatable information two per-user preference keys, built from a base key
 * that a subclass supplies. Extension methods read and write those flags through
 * UserAttributeStore. When unset, the save preference falls back to UpdateByDefault and the
 * always-do-this flag falls back to false.
 */
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public abstract class InformationUpdatedBase : IInformationUpdated
    {
        public abstract string DisplayText { get; }

        protected abstract string PreferenceAttributeKeyBase { get; }

        public string PreferenceAttributeKey
        {
            get
            {
                // A base of Customer.Address gives Customer.Address.preference here and
                // Customer.Address.alwaysdothis below.
                return PreferenceAttributeKeyBase + ".preference";
            }
        }

        public string AlwaysDoThisAttributeKey
        {
            get
            {
                return PreferenceAttributeKeyBase + ".alwaysdothis";
            }
        }

        /// <summary>
        /// Virtual so a subclass can make saving default to off when the user has stored no choice.
        /// </summary>
        public virtual bool UpdateByDefault
        {
            get
            {
                return true;
            }
        }
    }

    public static class InformationUpdatedExtensions
    {
        public static bool ShouldSave(this IInformationUpdated x)
        {
            return UserAttributeStore.Instance.GetBoolWithDefault(x.PreferenceAttributeKey, x.UpdateByDefault);
        }

        public static void SetShouldSave(this IInformationUpdated x, bool value)
        {
            UserAttributeStore.Instance.SetBool(x.PreferenceAttributeKey, value);
        }

        public static bool ShouldSave(this IInformationUpdated x, bool onlySaveAlwaysDoThis)
        {
            // In this mode both flags must be set, so a true preference with always-do-this unset
            // returns false.
            if(onlySaveAlwaysDoThis)
            {
                return x.ShouldSave() && x.AlwaysDoThis();
            }
            else
            {
                return x.ShouldSave();
            }
        }

        public static bool AlwaysDoThis(this IInformationUpdated x)
        {
            return UserAttributeStore.Instance.GetBoolWithDefault(x.AlwaysDoThisAttributeKey, false);
        }

        public static void SetAlwaysDoThis(this IInformationUpdated x, bool value)
        {
            UserAttributeStore.Instance.SetBool(x.AlwaysDoThisAttributeKey, value);
        }
    }
}
