/*
 * Declares an empty public class in rodata, with no members.
 */
using System;

namespace rodata
{
    public class GuiTreePosition
    {
    }
}
