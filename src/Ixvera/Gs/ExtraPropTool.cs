/*
 * Builds a shared table with one instance of each concrete EPropEffect subclass in EPropEffect's
 * assembly, either on the first GetEffect call or through LoadAllEffect. GetEffect returns null
 * for a null or unknown name.
 */
using System;
using System.Collections.Generic;

namespace Ixvera.Gs
{
    /// <summary>
    /// The effects an extra prop runs when it times out, by name: the class name ("EExplode") or
    /// the name without its leading E ("Explode").
    /// </summary>
    public class ExtraPropTool
    {
        private static Dictionary<string, EPropEffect> effects;

        public static void LoadAllEffect()
        {
            effects = new Dictionary<string, EPropEffect>();
            Type baseType = typeof(EPropEffect);
            Type[] types = baseType.Assembly.GetTypes();
            for (int i = 0; i < types.Length; i++)
            {
                Type type = types[i];
                if (!baseType.IsAssignableFrom(type) || type.IsAbstract)
                {
                    continue;
                }
                // Needs a parameterless constructor; the one instance serves both of its keys.
                var effect = (EPropEffect)Activator.CreateInstance(type);
                effects[type.Name] = effect;
                if (type.Name.Length > 1 && type.Name[0] == 'E')
                {
                    // A class named EX and one named X share the key X, and the type read later
                    // wins; a class named just E gets no short key.
                    effects[type.Name.Substring(1)] = effect;
                }
            }
        }

        public static EPropEffect GetEffect(string name)
        {
            if (effects == null)
            {
                LoadAllEffect();
            }
            EPropEffect effect;
            if (name == null || !effects.TryGetValue(name, out effect))
            {
                return null;
            }
            return effect;
        }
    }
}
