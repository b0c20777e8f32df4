/*
 * Stand-in for Mapster (its 7.x and 10.x builds don't load on net48): Adapt copies the values of
 * the properties that source and destination share by name and type.
 */
using System.Linq;

namespace Mapster
{
    public static class TypeAdapter
    {
        public static TDestination Adapt<TDestination>(this object source) where TDestination : new()
        {
            var destination = new TDestination();
            foreach (var to in typeof(TDestination).GetProperties().Where(p => p.CanWrite))
            {
                var from = source.GetType().GetProperty(to.Name);
                if (from != null && from.CanRead && to.PropertyType.IsAssignableFrom(from.PropertyType))
                {
                    to.SetValue(destination, from.GetValue(source));
                }
            }
            return destination;
        }
    }
}
