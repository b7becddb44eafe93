/*
 * Sets one named property on an object from a database value, as FromDataReader does for each
 * column. Names with no public property are ignored and DBNull becomes null. A Double property
 * gets the value's trimmed text with dots swapped for commas; anything else goes straight through
 * Convert.ChangeType.
 */
using System;
using System.Reflection;

namespace Persistence
{
    public class Reflection
    {
        public void FillObjectWithProperty(ref object objectTo, string propertyName, object propertyValue)
        {
            Type ClassType = objectTo.GetType();

            PropertyInfo PropertyInfo = ClassType.GetProperty(propertyName);
            

            if (PropertyInfo != null)
            {
                if (propertyValue.GetType().Name == "DBNull")
                {
                    ClassType.GetProperty(propertyName).SetValue(objectTo, null, null);
                    return;
                }

                if (PropertyInfo.PropertyType.Name == "Double")
                {
                    // Convert.ChangeType parses with the current culture, so '2,5' becomes 2.5
                    // only where the comma is the decimal separator.
                    ClassType.GetProperty(propertyName).SetValue(objectTo, Convert.ChangeType(propertyValue.ToString().Trim().Replace(".", ","), PropertyInfo.PropertyType), null);
                    return;
                }

                ClassType.GetProperty(propertyName).SetValue(objectTo, Convert.ChangeType(propertyValue, PropertyInfo.PropertyType), null);
            }


        }
    }
}
