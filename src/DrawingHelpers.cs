using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;

/**
 * Generic layout and drawing routine.
 */
public sealed class DrawingHelpers
{
    public DrawingHelpers()
    {
    }

    #region Shapes

    /**
     * Paths
     */
    public static GraphicsPath CreateEllipsePath(RectangleF rect)
    {
        GraphicsPath path = new GraphicsPath();

        path.AddEllipse(rect);

        return path;
    }

    /// <summary>
    /// Both radii are resolved against half the width and height only to pick a plain rectangle
    /// when each is under one pixel. The raw radius and mode go on to AddCurvedOutline, with
    /// corners clockwise from top-left.
    /// </summary>
    public static GraphicsPath CreateRoundedPath(RectangleF rect, double radius, int mode)
    {
        GraphicsPath path = new GraphicsPath();
        double radiusX = ResolveRadius(0.5 * rect.Width, radius, mode);
        double radiusY = ResolveRadius(0.5 * rect.Height, radius, mode);
        // An unknown mode resolves to the half size, so this branch is taken for anything 2 px or
        // larger. ComputeControlOffsets then leaves the offsets at zero, and the outline comes out
        // with sharp corners.
        if (radiusX < 1 && radiusY < 1)
        {
            path.AddRectangle(rect);
        }
        else
        {
            PointF[] corners;
            {
                PointF[] points = new PointF[4];
                points[0] = new PointF(rect.Left, rect.Top);
                points[1] = new PointF(rect.Right, rect.Top);
                points[2] = new PointF(rect.Right, rect.Bottom);
                points[3] = new PointF(rect.Left, rect.Bottom);
                corners = points;
            }
            AddCurvedOutline(path, corners, radius, mode);
        }
        return path;
    }

    /// <summary>
    /// Vertices sit at the edge midpoints, clockwise from the top.
    /// </summary>
    public static GraphicsPath CreateDiamondPath(RectangleF rect, double radius, int mode)
    {
        GraphicsPath path = new GraphicsPath();
        float centerX = rect.Left + 0.5f * rect.Width;
        float centerY = rect.Top + 0.5f * rect.Height;
        double radiusX = ResolveRadius(0.5 * rect.Width, radius, mode);
        double radiusY = ResolveRadius(0.5 * rect.Height, radius, mode);
        PointF[] points = new PointF[4];
        points[0] = new PointF(centerX, rect.Top);
        points[1] = new PointF(rect.Right, centerY);
        points[2] = new PointF(centerX, rect.Bottom);
        points[3] = new PointF(rect.Left, centerY);
        if (radiusX < 1 && radiusY < 1)
        {
            path.AddPolygon(points);
        }
        else
        {
            AddCurvedOutline(path, points, radius, mode);
        }
        return path;
    }

    /// <summary>
    /// Direction names where the apex points: 0 right, 1 down, 2 left, 3 up. Any other value
    /// returns an empty path. A zero radius still goes through AddCurvedOutline, which then draws
    /// straight edges.
    /// </summary>
    public static GraphicsPath CreateTrianglePath(RectangleF rect, int direction, double radius, int mode)
    {
        GraphicsPath path = new GraphicsPath();
        float centerX = rect.Left + 0.5f * rect.Width;
        float centerY = rect.Top + 0.5f * rect.Height;
        PointF[] points = null;
        if (direction == 0)
        {
            PointF[] right = new PointF[3];
            right[0] = new PointF(rect.Left, rect.Top);
            right[1] = new PointF(rect.Right, centerY);
            right[2] = new PointF(rect.Left, rect.Bottom);
            points = right;
        }
        else if (direction == 1)
        {
            PointF[] down = new PointF[3];
            down[0] = new PointF(rect.Left, rect.Top);
            down[1] = new PointF(rect.Right, rect.Top);
            down[2] = new PointF(centerX, rect.Bottom);
            points = down;
        }
        else if (direction == 2)
        {
            PointF[] left = new PointF[3];
            left[0] = new PointF(rect.Right, rect.Top);
            left[1] = new PointF(rect.Right, rect.Bottom);
            left[2] = new PointF(rect.Left, centerY);
            points = left;
        }
        else if (direction == 3)
        {
            PointF[] up = new PointF[3];
            up[0] = new PointF(centerX, rect.Top);
            up[1] = new PointF(rect.Right, rect.Bottom);
            up[2] = new PointF(rect.Left, rect.Bottom);
            points = up;
        }
        if (points != null)
        {
            AddCurvedOutline(path, points, radius, mode);
        }
        return path;
    }

    /// <summary>
    /// The em size follows the rect height: height 40 with ratio 0.5 gives 20. Returns null for an
    /// empty font name, an em size under 1, or any exception, for example an unknown font family.
    /// The caller owns the returned path.
    /// </summary>
    public static GraphicsPath CreateTextPath(RectangleF rect, string text, string fontName, int fontStyle, int alignment, double sizeRatio)
    {
        try
        {
            double emSize = rect.Height * sizeRatio;
            if (String.IsNullOrEmpty(fontName) || emSize < 1)
            {
                return null;
            }

            FontFamily family = new FontFamily(fontName);
            StringFormat format = CreateStringFormat((ContentAlignment)alignment);
            // Text stays on one line inside rect, and overflow is cut with an ellipsis.
            format.FormatFlags = StringFormatFlags.FitBlackBox | StringFormatFlags.NoWrap;
            format.Trimming = StringTrimming.EllipsisCharacter;

            GraphicsPath path = new GraphicsPath();
            path.AddString(text, family, fontStyle, (float)emSize, rect, format);
            // The path keeps only the geometry, so family and format can go once AddString is
            // done.
            family.Dispose();
            format.Dispose();

            return path;
        }
        catch
        {
        }
        return null;
    }

    #endregion

    #region Brushes and Pens

    /// <summary>
    /// Returns null for mode 0, for an unknown mode, or when both colours are fully transparent.
    /// The caller disposes the brush.
    /// </summary>
    public static Brush CreateFillBrush(RectangleF rect, int fillMode, Color startColor, Color endColor)
    {
        // fillMode == 0 (None, default)
        // fillMode == 1 (Solid)
        // fillMode == 10 (Horizontal Gradient)
        // fillMode == 11 (Vertical Gradient)
        // fillMode == 14 (Forward Diagonal Gradient)
        // fillMode == 16 (Backward Diagonal Gradient)
        // fillMode == 21, 22, 23, 24 (Path Gradients)
        if (fillMode == 0 || (startColor.A == 0 && endColor.A == 0))
        {
            return null;
        }
        RectangleF bounds = rect;
        // Gradients span the rect grown by 2 px on each side, so 100x50 at (0,0) becomes
        // (-2,-2,104,54). A LinearGradientBrush tiles outside its rectangle, and the margin keeps
        // the shape edge inside the first tile.
        bounds.Inflate(2f, 2f);
        if (fillMode == 1)
        {
            return new SolidBrush(startColor);
        }
        if (fillMode == 10)
        {
            return new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.Horizontal);
        }
        if (fillMode == 11)
        {
            return new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.Vertical);
        }
        if (fillMode == 14)
        {
            return new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.ForwardDiagonal);
        }
        if (fillMode == 16)
        {
            return new LinearGradientBrush(bounds, startColor, endColor, LinearGradientMode.BackwardDiagonal);
        }
        // Path gradients put startColor on the outline and endColor at the centre point.
        if (fillMode == 21 || fillMode == 22 || fillMode == 23 || fillMode == 24)
        {
            GraphicsPath gradientPath = new GraphicsPath();
            PointF center = new PointF(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f);
            // Mode 21 uses an ellipse 1.5 times the bounds about the same centre. Bounds 100x40 at
            // (0,0) give (-25,-10,150,60), which keeps the bounds corners inside the ellipse.
            if (fillMode == 21)
            {
                // Enlarged ellipse
                RectangleF enlarged = new RectangleF(bounds.X - bounds.Width / 4f, bounds.Y - bounds.Height / 4f, 3f * bounds.Width / 2f, 3f * bounds.Height / 2f);
                GraphicsPath enlargedPath = null;
                if (enlargedPath != null)
                {
                    gradientPath.AddPath(enlargedPath, true);
                }
                else
                {
                    gradientPath.AddEllipse(enlarged);
                }
            }
            else if (fillMode == 22)
            {
                // Ellipse
                GraphicsPath ellipsePath = null;
                if (ellipsePath != null)
                {
                    gradientPath.AddPath(ellipsePath, true);
                }
                else
                {
                    gradientPath.AddEllipse(bounds);
                }
            }
            else if (fillMode == 24)
            {
                // Lower half ellipse
                RectangleF lowerHalf = new RectangleF(bounds.X, bounds.Y + bounds.Height / 2f, bounds.Width, bounds.Height / 2f);
                // The lower-half ellipse covers the bottom half of the bounds. Its focus sits at
                // 2.3/4 of the height: with height 40 that is 23 below the top, while the half
                // ellipse spans 20 to 40.
                center = new PointF(bounds.X + bounds.Width / 2f, bounds.Y + 2.3f * bounds.Height / 4f);
                GraphicsPath lowerPath = null;
                if (lowerPath != null)
                {
                    gradientPath.AddPath(lowerPath, true);
                }
                else
                {
                    gradientPath.AddEllipse(lowerHalf);
                }
            }
            else if (fillMode == 23)
            {
                // Rectangle
                gradientPath.AddRectangle(bounds);
            }
            // The brush is built from the path's points, so the path can be disposed straight
            // away.
            PathGradientBrush brush = new PathGradientBrush(gradientPath);
            gradientPath.Dispose();
            {
                PathGradientBrush target = brush;
                // One surround colour applies to every point of the outline.
                Color[] surround = new Color[] { startColor };
                target.SurroundColors = surround;
            }
            brush.CenterColor = endColor;
            brush.CenterPoint = center;
            return brush;
        }
        return null;
    }

    /// <summary>
    /// Styles 0 to 4 map directly onto DashStyle Solid to DashDotDot. Any other value, or a
    /// transparent colour, gives null. Miter joins keep polygon corners sharp.
    /// </summary>
    public static Pen CreateStrokePen(int style, Color color, double width)
    {
        // style == -1 (None)
        // style == 0 (Solid)
        // style == 1 (Dashed)
        // style == 2 (Dotted)
        // style == 3 (DashDot)
        // style == 4 (DashDotDot)
        if (style == -1 || color.A == 0)
        {
            return null;
        }
        Pen pen = null;
        if (style >= 0 && style <= 4)
        {
            pen = new Pen(color, (float)width);
            pen.DashStyle = (DashStyle)style;
        }
        if (pen == null)
        {
            return null;
        }
        pen.LineJoin = LineJoin.Miter;
        pen.DashCap = DashCap.Flat;
        return pen;
    }

    /// <summary>
    /// A value that is not one of the nine single alignments falls through and keeps the default
    /// Near/Near.
    /// </summary>
    public static StringFormat CreateStringFormat(ContentAlignment alignment)
    {
        StringFormat format = new StringFormat();
        System.Drawing.ContentAlignment value = alignment;
        switch (value)
        {
            case System.Drawing.ContentAlignment.TopLeft:
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Near;
                break;
            case System.Drawing.ContentAlignment.TopCenter:
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Near;
                break;
            case System.Drawing.ContentAlignment.TopRight:
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Near;
                break;
            case System.Drawing.ContentAlignment.MiddleLeft:
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                break;
            case System.Drawing.ContentAlignment.MiddleCenter:
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                break;
            case System.Drawing.ContentAlignment.MiddleRight:
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Center;
                break;
            case System.Drawing.ContentAlignment.BottomLeft:
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Far;
                break;
            case System.Drawing.ContentAlignment.BottomCenter:
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Far;
                break;
            case System.Drawing.ContentAlignment.BottomRight:
                format.Alignment = StringAlignment.Far;
                format.LineAlignment = StringAlignment.Far;
                break;
        }
        return format;
    }

    /// <summary>
    /// The corners may come in any order and the size is never negative: (10,5) and (4,9) give X 4,
    /// Y 5, W 6, H 4.
    /// </summary>
    public static RectangleF RectangleFromCorners(double x1, double y1, double x2, double y2)
    {
        RectangleF result;
        result = default(RectangleF);
        if (x1 < x2)
        {
            result.X = (float)x1;
            result.Width = (float)(x2 - x1);
        }
        else
        {
            result.X = (float)x2;
            result.Width = (float)(x1 - x2);
        }
        if (y1 < y2)
        {
            result.Y = (float)y1;
            result.Height = (float)(y2 - y1);
        }
        else
        {
            result.Y = (float)y2;
            result.Height = (float)(y1 - y2);
        }
        return result;
    }

    /// <summary>
    /// Walks the points as a closed polygon. Step i treats points[i+1] as the corner, so the first
    /// corner rounded is points[1] and points[0] is reached last by wrap-around. Each corner adds a
    /// line from the current position to where its curve starts, then a Bezier round to a point on
    /// the outgoing edge.
    /// </summary>
    public static void AddCurvedOutline(GraphicsPath path, PointF[] points, double radius, int mode)
    {
        PointF current = Point.Empty;
        // The inner control points lie 30% of the offset from the corner. With inX of 10, the
        // control point is at corner.X - 3, which pulls the curve toward the corner.
        double tension = 0.3;
        for (int i = 0; i < points.Length; i++)
        {
            PointF previous = points[i % points.Length];
            PointF corner = points[(i + 1) % points.Length];
            PointF next = points[(i + 2) % points.Length];
            double inX = 0, inY = 0, outX = 0, outY = 0;
            ComputeControlOffsets(previous, corner, next, radius, mode, ref inX, ref inY, ref outX, ref outY);
            // Only the incoming offset decides: under 1 px on both axes gives a sharp corner.
            if (Math.Abs(inX) < 1 && Math.Abs(inY) < 1)
            {
                if (current.IsEmpty)
                {
                    current = previous;
                }
                path.AddLine(current, corner);
                current = corner;
            }
            else
            {
                double startX = previous.X + inX;
                double startY = previous.Y + inY;
                double curveStartX = corner.X - inX;
                double curveStartY = corner.Y - inY;
                double curveEndX = corner.X + outX;
                double curveEndY = corner.Y + outY;
                // The first rounded corner opens the figure at previous plus the incoming offset,
                // along the first edge.
                if (current.IsEmpty)
                {
                    current.X = (float)startX;
                    current.Y = (float)startY;
                }
                path.AddLine(current.X, current.Y, (float)curveStartX, (float)curveStartY);
                path.AddBezier((float)curveStartX, (float)curveStartY, (float)(corner.X - tension * inX), (float)(corner.Y - tension * inY), (float)(corner.X + tension * outX), (float)(corner.Y + tension * outY), (float)curveEndX, (float)curveEndY);
                current.X = (float)curveEndX;
                current.Y = (float)curveEndY;
            }
        }
        path.CloseFigure();
    }

    /// <summary>
    /// Mode 1 takes radius as a fraction of each edge halved, so radius 1 reaches the edge
    /// midpoints. Mode 3 does the same in percent, so 100 reaches them. Mode 2 uses pixels clamped
    /// to half the edge, so neighbouring corners cannot overlap: a 40 px edge with radius 30 gives
    /// 20 px. Other modes leave the offsets at zero.
    /// </summary>
    private static void ComputeControlOffsets(PointF previous, PointF corner, PointF next, double radius, int mode, ref double inX, ref double inY, ref double outX, ref double outY)
    {
        if (mode == 1)
        {
            inX = 0.5 * radius * (corner.X - previous.X);
            inY = 0.5 * radius * (corner.Y - previous.Y);
            outX = 0.5 * radius * (next.X - corner.X);
            outY = 0.5 * radius * (next.Y - corner.Y);
        }
        else if (mode == 3)
        {
            inX = 0.005 * radius * (corner.X - previous.X);
            inY = 0.005 * radius * (corner.Y - previous.Y);
            outX = 0.005 * radius * (next.X - corner.X);
            outY = 0.005 * radius * (next.Y - corner.Y);
        }
        else if (mode == 2)
        {
            double inDeltaX = corner.X - previous.X;
            double inDeltaY = corner.Y - previous.Y;
            double inLength = Math.Sqrt(inDeltaX * inDeltaX + inDeltaY * inDeltaY);
            inX = Math.Min(radius, 0.5 * inLength) * inDeltaX / inLength;
            inY = Math.Min(radius, 0.5 * inLength) * inDeltaY / inLength;
            double outDeltaX = next.X - corner.X;
            double outDeltaY = next.Y - corner.Y;
            double outLength = Math.Sqrt(outDeltaX * outDeltaX + outDeltaY * outDeltaY);
            outX = Math.Min(radius, 0.5 * outLength) * outDeltaX / outLength;
            outY = Math.Min(radius, 0.5 * outLength) * outDeltaY / outLength;
        }
    }

    /// <summary>
    /// For a width of 100, size is 50. Mode 1 with value 0.2 gives 10, mode 3 with 20 gives 10,
    /// mode 2 returns the value, and anything else returns 50.
    /// </summary>
    private static double ResolveRadius(double size, double value, int mode)
    {
        // mode == 1 (Relative)
        // mode == 2 (Absolute)
        // mode == 3 (Percent)
        if (mode == 1)
        {
            return size * value;
        }
        if (mode == 2)
        {
            return value;
        }
        if (mode == 3)
        {
            return size * value / 100;
        }
        return size;
    }

    #endregion

    #region Images

    /// <summary>
    /// Mode 0 stretches to the bounds. Modes 1 to 2 blend from fit to fill by mode - 1. Modes 3 to
    /// 6 tile with WrapMode Tile, TileFlipX, TileFlipY and TileFlipXY. Errors are swallowed.
    /// </summary>
    public static void DrawImageWithMode(Graphics g, System.Drawing.Image image, RectangleF bounds, double mode)
    {
        try
        {
            if (g == null || image == null || image.Width < 1 || image.Height < 1)
            {
                return;
            }
            int drawMode = (int)mode;
            if (drawMode == 0)
            {
                g.DrawImage(image, bounds);
                return;
            }
            if (drawMode == 1 || drawMode == 2)
            {
                float centerX = 0.5f * (bounds.Left + bounds.Right);
                float centerY = 0.5f * (bounds.Top + bounds.Bottom);
                // Fit never enlarges past 1:1, while fill covers the bounds. A 200x100 image in
                // 100x100 gives fit 0.5 and fill 1.0, so mode 1.5 gives a scale of 0.75 and a size
                // of 150x75. Values from 2 to just under 3 clamp to full fill.
                float fitScale = Math.Min(1f, Math.Min(bounds.Width / image.Width, bounds.Height / image.Height));
                float fillScale = Math.Max(bounds.Width / image.Width, bounds.Height / image.Height);
                float blend = Math.Max(0f, Math.Min(1f, (float)(mode - 1)));
                float scale = fitScale + (fillScale - fitScale) * blend;
                float width = scale * image.Width;
                float height = scale * image.Height;
                // The clip trims the overflow of a fill, and Save/Restore keeps that clip from
                // leaking to the caller.
                GraphicsState state = g.Save();
                try
                {
                    g.SetClip(bounds);
                    g.DrawImage(image, centerX - 0.5f * width, centerY - 0.5f * height, width, height);
                }
                finally
                {
                    g.Restore(state);
                }
            }
            else if (drawMode == 3 || drawMode == 4 || drawMode == 5 || drawMode == 6)
            {
                int wrap;
                if (drawMode == 6)
                {
                    wrap = 3;
                }
                else if (drawMode == 5)
                {
                    wrap = 2;
                }
                else if (drawMode == 4)
                {
                    wrap = 1;
                }
                else
                {
                    wrap = 0;
                }
                WrapMode wrapMode = (WrapMode)wrap;
                // TextureBrush tiles start from the world origin, not from bounds.
                using (TextureBrush brush = new TextureBrush(image, wrapMode))
                {
                    g.FillRectangle(brush, bounds);
                }
            }
        }
        catch
        {
        }
    }

    public static void DrawImageInRect(Graphics g, System.Drawing.Image image, RectangleF bounds)
    {
        DrawImageFitted(g, image, bounds.Left, bounds.Top, bounds.Right, bounds.Bottom);
    }

    /// <summary>
    /// Scales up or down to fit while keeping the aspect ratio, centred. A span under 2 px,
    /// including a negative one, draws nothing.
    /// </summary>
    public static void DrawImageFitted(Graphics g, System.Drawing.Image image, float left, float top, float right, float bottom)
    {
        try
        {
            if (g == null || image == null || image.Width < 1 || image.Height < 1)
            {
                return;
            }
            float availableWidth = right - left;
            float availableHeight = bottom - top;
            if (availableWidth < 2 || availableHeight < 2)
            {
                return;
            }
            float centerX = 0.5f * (left + right);
            float centerY = 0.5f * (top + bottom);
            float scale = Math.Min(availableWidth / image.Width, availableHeight / image.Height);
            float width = scale * image.Width;
            float height = scale * image.Height;
            g.DrawImage(image, centerX - 0.5f * width, centerY - 0.5f * height, width, height);
        }
        catch
        {
        }
    }

    #endregion

    #region Points

    /// <summary>
    /// Brush and pen come first, so no path is built when there is nothing to paint. The fill goes
    /// before the stroke so the outline stays on top. Both are disposed here.
    /// </summary>
    public static void DrawShape(Graphics g, RectangleF rect, int lineStyle, Color lineColor, double lineWidth, int fillMode, Color fillColor, Color fillEndColor, double radius, int mode)
    {
        Brush brush = CreateFillBrush(rect, fillMode, fillColor, fillEndColor);
        Pen pen = CreateStrokePen(lineStyle, lineColor, lineWidth);
        if (brush == null && pen == null)
        {
            return;
        }
        GraphicsPath path = CreateRoundedPath(rect, radius, mode);
        if (brush != null)
        {
            g.FillPath(brush, path);
            brush.Dispose();
        }
        if (pen != null)
        {
            g.DrawPath(pen, path);
            pen.Dispose();
        }
        path.Dispose();
    }
    #endregion
}
