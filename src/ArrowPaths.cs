/*
 * Builds closed GraphicsPath outlines for drawing: a rounded rectangle, a tab with only its top
 * corners rounded, a plus-shaped cross, and up- and down-pointing triangles. Each method starts a
 * new path, adds edges clockwise from the top-left, closes the figure and returns it. GraphicsPath
 * is disposable, so the caller owns the path and disposes it.
 */
using System;
using System.Drawing.Drawing2D;

class ArrowPaths
{
    public static void Ignore(String s) { }

    /// <summary>
    /// Corners are quarter arcs drawn inside squares of side 2*radius, and GraphicsPath joins each
    /// arc to the previous line with a straight segment, so lines and arcs form one outline. With
    /// x=0, y=0, width=100 and radius=5, the top-right arc box is (90,0,10,10) and sweeps from 270
    /// to 360 degrees, from (95,0) down to (100,5).
    /// </summary>
    public static GraphicsPath CreateRoundedRectPath(float x, float y, float width, float height, float radius)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddLine(x + radius, y, x + width - (radius * 2), y);
        gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
        gp.AddLine(x + width, y + radius, x + width, y + height - (radius * 2));
        gp.AddArc(x + width - (radius * 2), y + height - (radius * 2), radius * 2, radius * 2, 0, 90);
        gp.AddLine(x + width - (radius * 2), y + height, x + radius, y + height);
        gp.AddArc(x, y + height - (radius * 2), radius * 2, radius * 2, 90, 90);
        gp.AddLine(x, y + height - (radius * 2), x, y + radius);
        gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
        gp.CloseFigure();
        return gp;
    }

    /// <summary>
    /// Only the two top corners get arcs; the right edge runs straight to the bottom-right corner
    /// and the bottom edge is flat, so the shape is rounded on top and square at its base.
    /// </summary>
    public static GraphicsPath CreateTabPath(float x, float y, float width, float height, float radius)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddLine(x + radius, y, x + width - (radius * 2), y);
        gp.AddArc(x + width - (radius * 2), y, radius * 2, radius * 2, 270, 90);
        gp.AddLine(x + width, y + radius, x + width, y + height);
        gp.AddLine(x + width - (radius * 2), y + height, x, y + height);
        gp.AddLine(x, y + height - (radius * 2), x, y + radius);
        gp.AddArc(x, y, radius * 2, radius * 2, 180, 90);
        gp.CloseFigure();
        return gp;
    }

    /// <summary>
    /// Traces twelve straight segments, where radius is the side of the square notch cut from each
    /// corner; with width=30, height=30 and radius=10, each arm of the plus is 10 wide.
    /// </summary>
    public static GraphicsPath CreateCrossPath(float x, float y, float width, float height, float radius)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddLine(x + radius, y, x + width - radius, y);
        gp.AddLine(x + width - radius, y, x + width - radius, y + radius);
        gp.AddLine(x + width - radius, y + radius, x + width, y + radius);

        gp.AddLine(x + width, y + radius, x + width, y + height - radius);
        gp.AddLine(x + width, y + height - radius, x + width - radius, y + height - radius);
        gp.AddLine(x + width - radius, y + height - radius, x + width - radius, y + height);
        gp.AddLine(x + width - radius, y + height, x + radius, y + height);
        gp.AddLine(x + radius, y + height, x + radius, y + height - radius);
        gp.AddLine(x + radius, y + height - radius, x, y + height - radius);
        gp.AddLine(x, y + height - radius, x, y + radius);
        gp.AddLine(x, y + radius, x + radius, y + radius);
        gp.AddLine(x + radius, y + radius, x + radius, y);
        gp.CloseFigure();
        return gp;
    }

    /// <summary>
    /// The triangle fills a length-by-length box, with its base along the bottom edge and its apex
    /// at the top centre (startx + length/2, starty).
    /// </summary>
    public static GraphicsPath CreateUpTrianglePath(float startx, float starty, float length)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddLine(startx, starty + length, startx + length, starty + length);
        gp.AddLine(startx + length, starty + length, startx + length / 2, starty);
        gp.AddLine(startx + length / 2, starty, startx, starty + length);
        gp.CloseFigure();
        return gp;
    }

    /// <summary>
    /// This is the mirror of the up triangle: the base runs along the top edge and the apex sits at
    /// the bottom centre.
    /// </summary>
    public static GraphicsPath CreateDownTrianglePath(float startx, float starty, float length)
    {
        GraphicsPath gp = new GraphicsPath();
        gp.AddLine(startx, starty, startx + length, starty);
        gp.AddLine(startx + length, starty, startx + length / 2, starty + length);
        gp.AddLine(startx + length / 2, starty + length, startx, starty);
        gp.CloseFigure();
        return gp;
    }

}
