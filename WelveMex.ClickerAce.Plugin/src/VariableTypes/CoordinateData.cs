/*
 * Immutable pair of X and Y coordinates, both set once by the constructor.
 */
namespace WelveMex.ClickerAce.Plugin.VariableTypes
{
    public struct CoordinateData
    {
        public CoordinateData(double x, double y)
        {
            X = x;
            Y = y;
        }

        public double X { get; }
        public double Y { get; }
    }
}
