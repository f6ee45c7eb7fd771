/*
 * Converts SVG path data text into a System.Drawing GraphicsPath in three passes. GetCommands
 * splits the text into command letters, each with its list of float parameters.
 * AddRepeatedCommands splits a command that carries several parameter groups into one command per
 * group. CreatePath then draws the commands while tracking the current point and the start of the
 * figure. A bad parameter count raises InvalidPathDataException, and unparsable numbers raise
 * float.Parse's FormatException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Globalization;

namespace ZenvoLix
{
    public static class SVGDataPathConvertor
    {
        #region Constants
        /// <summary>
        /// The two arrays are parallel: a letter's index here gives its required count in
        /// parameterCount, e.g. 'C' at index 10 needs 6.
        /// </summary>
        private static readonly char[] commandChars = { 'M', 'm', 'Z', 'z', 'L', 'l', 'H', 'h', 'V', 'v', 'C', 'c', 'S', 's', 'q', 'Q', 't', 'T', 'A', 'a' };
        private static readonly int[] parameterCount = { 2, 2, 0, 0, 2, 2, 1, 1, 1, 1, 6, 6, 4, 4, 4, 4, 2, 2, 7, 7 };
        #endregion

        #region Structs
        /// <summary>
        /// The struct holds a reference to its list, so copies of a PathCommand share parameters
        /// unless the list is replaced.
        /// </summary>
        private struct PathCommand
        {
            public char command;
            public List<float> parameters;

            public override string ToString()
            {
                // The letter is written without a separator before the first number, e.g. "L1 2".
                return command + string.Join(" ", parameters.Select(p => p.ToString()).ToArray());
            }
        }
        #endregion

        /// <summary>
        /// A null string throws at the Replace call in GetCommands, and text with no command
        /// letters gives an empty path.
        /// </summary>
        public static GraphicsPath CreatePath(string svgDataPath)
        {
            PathCommand[] commands = GetCommands(svgDataPath);
            return CreatePath(commands);
        }

        private static PathCommand[] GetCommands(string pathData)
        {
            // CRLF pairs become one space; lone '\r' and '\n' are already separators below.
            pathData = pathData.Replace("\r\n", " ");

            // The default struct has command '\0' and a null parameters list, so the data must
            // begin with a command letter before any number.
            PathCommand currentCommand = new PathCommand();
            List<PathCommand> commands = new List<PathCommand>();
            StringBuilder param = new StringBuilder();

            // A '-' both ends the previous number and starts the next one, so "10-5" gives 10 and
            // -5.
            char[] separatorChars = new char[] { '\t', ' ', ',', '-', '\n', '\r' };

            foreach (char c in pathData)
            {
                //check if it's another command
                if (commandChars.Contains(c))
                {
                    // A pending number belongs to the old command, so in "L10 20M" the 20 goes to
                    // L.
                    if (param.Length > 0)
                    {
                        currentCommand.parameters.Add(float.Parse(param.ToString(), CultureInfo.InvariantCulture));
                        param.Length = 0;
                    }

                    //finish the old command
                    if (currentCommand.command != '\0')
                    {
                        commands.Add(currentCommand);
                    }

                    //create new
                    currentCommand = new PathCommand() { command = c, parameters = new List<float>() };
                }
                // A '-' right after an exponent marker is the exponent's sign, as in "1e-5".
                else if(separatorChars.Contains(c) && !(c == '-' && param.Length > 0 && char.ToUpperInvariant(param[param.Length - 1]) == 'E'))
                {
                    // With no pending number, repeated spaces or commas are skipped and give no
                    // empty values.
                    if(param.Length == 0)
                    {
                        if (c == '-')
                        {
                            param.Append(c);
                        }
                    }
                    else
                    {
                        currentCommand.parameters.Add(float.Parse(param.ToString(), CultureInfo.InvariantCulture));
                        param.Length = 0;
                        if (c == '-')
                        {
                            param.Append(c);
                        }
                    }
                }
                else if ((c >= '0' && c <= '9') || c=='.' || c == 'e' || c == 'E' || c == '-')
                {
                    // A '.' after a number's point or exponent starts the next number, so ".5.5"
                    // gives 0.5 and 0.5.
                    if (c == '.' && param.ToString().IndexOfAny(new char[] { '.', 'e', 'E' }) >= 0)
                    {
                        currentCommand.parameters.Add(float.Parse(param.ToString(), CultureInfo.InvariantCulture));
                        param.Length = 0;
                    }
                    // Any other character is dropped here, since it matches none of the branches.
                    param.Append(c);
                }
            }
            // The last number has no following separator, so it is flushed after the loop.
            if (param.Length > 0)
            {
                currentCommand.parameters.Add(float.Parse(param.ToString(), CultureInfo.InvariantCulture));
            }

            // Empty data leaves only the '\0' placeholder, which gives no command.
            if (currentCommand.command != '\0')
            {
                commands.Add(currentCommand);
            }

            // Parsing only collects numbers, and the counts are checked and split afterwards.
            AddRepeatedCommands(commands);

            return commands.ToArray();
        }

        private static void AddRepeatedCommands(List<PathCommand> commands)
        {
            for (int i = 0; i < commands.Count; i++)
            {
                // Every stored letter came from commandChars, so IndexOf always finds it.
                int paramCount = parameterCount[Array.IndexOf(commandChars, commands[i].command)];
                // For Z or z the count is 0, so any numbers after them are invalid.
                if (commands[i].parameters.Count != paramCount)
                {
                    // A command that needs numbers and has none is invalid too.
                    if(paramCount == 0 || commands[i].parameters.Count == 0 || commands[i].parameters.Count % paramCount != 0)
                    {
                        throw new InvalidPathDataException();
                    }

                    // j stays on the original command, and each pass moves its second group into a
                    // new command inserted after it. So "M1 2 3 4 5 6" becomes M(1,2), L(3,4),
                    // L(5,6).
                    for (int j = i; commands[j].parameters.Count > paramCount; )
                    {
                        // The struct copy gets a fresh list on the next line, so it does not share
                        // the original's parameters.
                        PathCommand repeatingCommand = commands[j];
                        repeatingCommand.parameters = commands[j].parameters.Skip(paramCount).Take(paramCount).ToList();
                        // commands[j] returns a struct copy, but its list is the same object, so
                        // this shortens the stored command.
                        commands[j].parameters.RemoveRange(paramCount, paramCount);
                        // Extra pairs after a move are treated as lines, relative after 'm' and
                        // absolute after 'M'; other letters repeat as themselves.
                        if (commands[j].command == 'm')
                        {
                            repeatingCommand.command = 'l';
                        }
                        else if (commands[j].command == 'M')
                        {
                            repeatingCommand.command = 'L';
                        }

                        // Advancing i means the outer loop skips the inserted commands, which
                        // already have the exact count, and inserting at ++i keeps the groups in
                        // order.
                        commands.Insert(++i, repeatingCommand);
                    }
                }
            }
        }

        /// <summary>
        /// Only M, Z, L, H, V and C, in both cases, are drawn. S, Q, T and A pass parsing but throw
        /// NotSupportedException here. currentPoint starts at (0,0). figureStart is where the
        /// last M or m went, and where Z or z returns.
        /// </summary>
        private static GraphicsPath CreatePath(PathCommand[] commands)
        {
            PointF currentPoint = PointF.Empty;
            PointF figureStart = PointF.Empty;
            GraphicsPath path = new GraphicsPath();

            foreach (PathCommand command in commands)
            {
                switch (command.command)
                {
                    case 'M':
                        // Starting a new figure keeps the next lines from joining the previous
                        // figure.
                        path.StartFigure();
                        currentPoint = figureStart = new PointF(command.parameters[0], command.parameters[1]);
                        break;
                    case 'm':
                        path.StartFigure();
                        currentPoint = figureStart = PointF.Add(currentPoint, new SizeF(command.parameters[0], command.parameters[1]));
                        break;

                    case 'Z':
                    case 'z':
                        path.CloseFigure();
                        // Later relative commands measure from the figure start. So "M10 10 l5 0 z
                        // l0 5" draws its last line from (10,10) to (10,15).
                        currentPoint = figureStart;
                        break;

                    case 'L':
                        {
                            PointF newPoint = new PointF(command.parameters[0], command.parameters[1]);
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'l':
                        {
                            PointF newPoint = PointF.Add(currentPoint, new SizeF(command.parameters[0], command.parameters[1]));
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'H':
                        {
                            // H changes only X and keeps the current Y; V below does the reverse.
                            PointF newPoint = new PointF(command.parameters[0], currentPoint.Y);
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'h':
                        {
                            PointF newPoint = PointF.Add(currentPoint, new SizeF(command.parameters[0], 0));
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'V':
                        {
                            PointF newPoint = new PointF(currentPoint.X, command.parameters[0]);
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'v':
                        {
                            PointF newPoint = PointF.Add(currentPoint, new SizeF(0, command.parameters[0]));
                            path.AddLine(currentPoint, newPoint);
                            currentPoint = newPoint;
                        }
                        break;


                    case 'C':
                        {
                            // The six parameters are the first control point, the second control
                            // point, then the end point.
                            PointF newPoint = new PointF(command.parameters[4], command.parameters[5]);
                            path.AddBezier(currentPoint, new PointF(command.parameters[0], command.parameters[1]), new PointF(command.parameters[2], command.parameters[3]), newPoint);
                            currentPoint = newPoint;
                        }
                        break;
                    case 'c':
                        {
                            PointF newPoint = PointF.Add(currentPoint, new SizeF(command.parameters[4], command.parameters[5]));
                            // Both control points and the end are offsets from the same start
                            // point, not chained. From (10,10), "c1 1 2 2 3 3" gives controls
                            // (11,11) and (12,12) and ends at (13,13).
                            PointF point1 = PointF.Add(currentPoint, new SizeF(command.parameters[0], command.parameters[1]));
                            PointF point2 = PointF.Add(currentPoint, new SizeF(command.parameters[2], command.parameters[3]));
                            path.AddBezier(currentPoint, point1, point2, newPoint);
                            currentPoint = newPoint;
                        }
                        break;

                    default: throw new NotSupportedException(command.command.ToString());
                }
            }

            // The caller owns the returned GraphicsPath, which is IDisposable.
            return path;
        }
    }
}
