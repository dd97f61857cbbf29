/*
 * Marker attribute for parameters only, with no data or behaviour.
 */
using System;

[AttributeUsage(AttributeTargets.Parameter)]
public class OptionalAttribute : Attribute
{
}
