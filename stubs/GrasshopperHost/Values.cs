// Stands in for the user of the Grasshopper host: reads the values typed into a text definition
// (numbers, integers, booleans, text, points, vectors, lines, polylines, circles, lists).
using System;
using System.Collections.Generic;
using System.Globalization;
using Rhino.Geometry;

namespace GrasshopperHost
{
    internal class ValueReader
    {
        readonly string m_text;
        int m_pos;

        ValueReader(string text)
        {
            m_text = text;
        }

        public static object Parse(string text)
        {
            ValueReader reader = new ValueReader(text);
            object value = reader.Value();
            reader.Skip();
            if (reader.m_pos < text.Length)
            {
                throw new FormatException("Unexpected text: " + text.Substring(reader.m_pos));
            }
            return value;
        }

        void Skip()
        {
            while (m_pos < m_text.Length && char.IsWhiteSpace(m_text[m_pos]))
            {
                m_pos++;
            }
        }

        bool Peek(char c)
        {
            Skip();
            return m_pos < m_text.Length && m_text[m_pos] == c;
        }

        void Expect(char c)
        {
            if (!Peek(c))
            {
                throw new FormatException(string.Format("Expected '{0}' at {1} in: {2}", c, m_pos, m_text));
            }
            m_pos++;
        }

        string Word()
        {
            Skip();
            int start = m_pos;
            while (m_pos < m_text.Length && (char.IsLetterOrDigit(m_text[m_pos]) || "+-._".IndexOf(m_text[m_pos]) >= 0))
            {
                m_pos++;
            }
            return m_text.Substring(start, m_pos - start);
        }

        double Number()
        {
            string word = Word();
            if (!double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
            {
                throw new FormatException("Not a number: " + word);
            }
            return d;
        }

        double[] Triple(char open, char close)
        {
            Expect(open);
            double x = Number();
            Expect(',');
            double y = Number();
            Expect(',');
            double z = Number();
            Expect(close);
            return new[] { x, y, z };
        }

        Point3d Point()
        {
            double[] v = Triple('(', ')');
            return new Point3d(v[0], v[1], v[2]);
        }

        object Value()
        {
            Skip();
            if (m_pos >= m_text.Length)
            {
                throw new FormatException("Missing value");
            }
            char c = m_text[m_pos];
            if (c == '"')
            {
                int end = m_text.IndexOf('"', m_pos + 1);
                if (end < 0)
                {
                    throw new FormatException("Unclosed text: " + m_text);
                }
                string s = m_text.Substring(m_pos + 1, end - m_pos - 1);
                m_pos = end + 1;
                return s;
            }
            if (c == '(')
            {
                return Point();
            }
            if (c == '<')
            {
                double[] v = Triple('<', '>');
                return new Vector3d(v[0], v[1], v[2]);
            }
            if (c == '[')
            {
                m_pos++;
                List<object> list = new List<object>();
                if (Peek(']'))
                {
                    m_pos++;
                    return list;
                }
                while (true)
                {
                    list.Add(Value());
                    if (Peek(';'))
                    {
                        m_pos++;
                        continue;
                    }
                    Expect(']');
                    return list;
                }
            }
            int mark = m_pos;
            string word = Word();
            switch (word.ToLowerInvariant())
            {
                case "true":
                    return true;
                case "false":
                    return false;
                case "line":
                    return new Line(Point(), Point());
                case "polyline":
                    List<Point3d> points = new List<Point3d>();
                    while (Peek('('))
                    {
                        points.Add(Point());
                    }
                    return new Polyline(points);
                case "circle":
                    Point3d center = Point();
                    return new Circle(center, Number());
                case "text":
                    return new TextEntity { PlainText = (string)Value(), Plane = new Plane(Point(), Vector3d.ZAxis) };
            }
            if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i))
            {
                return i;
            }
            if (double.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out double d))
            {
                return d;
            }
            throw new FormatException("Unknown value at " + mark + ": " + m_text);
        }
    }
}
