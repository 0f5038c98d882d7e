/*
 * Holds one string, read through Path() and replaced through Path(string).
 */
using System;

public sealed class PathHolder
{
    private String value;

    public PathHolder(string value)
    {
        this.Path(value);
    }

    public String Path()
    {
        return value;
    }

    public void Path(String value)
    {
        this.value = value;
    }
}
