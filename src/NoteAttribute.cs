/*
 * Defines an attribute whose single string argument the constructor discards.
 */
using System;

internal class NoteAttribute : Attribute
{
    public NoteAttribute(string bytes)
    {
    }
}
