/*
 * Marker attribute with no members; it carries no data of its own.
 */
using System;

public class FixedField : Attribute
{
}
