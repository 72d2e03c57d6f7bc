/*
 * Marker attribute, allowed only on fields, that carries no data or behavior of its own.
 */
using System;

namespace Bellalin.Common.Models.Resources
{
    [AttributeUsage(AttributeTargets.Field)]
    public class DoNotValidate : Attribute
    {
    }
}
