/*
 * Pairs a PropertyType with an integer energy amount, both filled in by the constructor.
 */
using Ixvera.Common;
namespace MileTro
{
    public class EnergyInfo
    {
        // Fields
        public PropertyType property;
        public int energy;
        
        // Constructor
        public EnergyInfo(PropertyType property, int energy)
        {
            this.property = property;
            this.energy = energy;
        }
    }
}
