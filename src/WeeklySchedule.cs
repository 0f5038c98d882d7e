/*
 * Holds a repeating alarm rule, a time of day on a set of weekdays, and turns it into the next
 * concrete Alarm. GetNextAlarm uses the last fired time as the base while that time lies in the
 * future, and otherwise uses now. ComputeNextAlarm finds the earliest weekday occurrence strictly
 * after the base and copies the label, command and action type into a new Alarm that refers back
 * to this schedule. ReadXml and WriteXml persist the rule through IXmlSerializable.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

public sealed class WeeklySchedule : IXmlSerializable
{
    private string _name;
    private TimeSpan _timeOfDay;
    private List<DayOfWeek> _daysOfWeek;
    private PathHolder _command;
    private DateTime _lastFired;
    private AlarmActionType _actionType;

    /// <summary>
    /// Schema values that ReadXml accepts; WriteXml writes only the first.
    /// </summary>
    private string[] SchemaNames = { "Alarm", "Schedule"};

    public WeeklySchedule()
    {
        _name = Strings.NewAlarmName();
        _timeOfDay = DateTime.Now.TimeOfDay;
        _command = new PathHolder(null);
        _daysOfWeek = new List<DayOfWeek>();
        // New schedules default to Mondays, and a Days element in ReadXml clears this list.
        _daysOfWeek.Add(DayOfWeek.Monday);
        _actionType = AlarmActionType.Internal;
        _lastFired = DateTime.MinValue;
    }

    public string GetLabel()
    {
        return _name;
    }

    public void SetLabel(string value)
    {
        _name = value;
    }

    public TimeSpan GetTimeOfDay()
    {
        return _timeOfDay;
    }

    public void SetTimeOfDay(TimeSpan value)
    {
        this._timeOfDay = value;
    }

    public List<DayOfWeek> GetDays()
    {
        // Returns the list itself, so callers edit the days in place.
        return _daysOfWeek;
    }

    public PathHolder GetCommand()
    {
        return _command;
    }

    public void SetCommand(PathHolder value)
    {
        _command = value;
    }

    public AlarmActionType GetActionType()
    {
        return _actionType;
    }

    public void SetActionType(AlarmActionType value)
    {
        _actionType = value;
    }

    public DateTime GetLastFired()
    {
        return _lastFired;
    }

    public void SetLastFired(DateTime value)
    {
        _lastFired = value;
    }

    public Alarm GetNextAlarm()
    {
        // A last fired time that is not in the future is cleared, so it only shifts the base while
        // it is still ahead of now.
        if (DateTime.Now.CompareTo(GetLastFired()) > 0)
        {
            SetLastFired(DateTime.MinValue);
        }

        if (GetLastFired() == DateTime.MinValue)
        {
            return ComputeNextAlarm(DateTime.Now);
        }
        else
        {
            return ComputeNextAlarm(GetLastFired());
        }
    }

    public Alarm ComputeNextAlarm(DateTime dt)
    {
        DateTime midnightOfGivenDay = dt.Subtract(dt.TimeOfDay);
        DateTime nextTrigger = DateTime.MaxValue;

        foreach (DayOfWeek day in _daysOfWeek)
        {
            // Offset runs from -6 to 6, and a candidate at or before the base moves a week on.
            // Example: with a base of Wednesday 10:00 and a time of 07:00, Monday gives offset -2
            // and Monday 07:00, which rolls to next Monday. Wednesday rolls to next Wednesday, and
            // the earlier of the two, next Monday, wins.
            int offset = ((int)day - (int)dt.DayOfWeek);
            DateTime candidate = midnightOfGivenDay.Add(GetTimeOfDay()).AddDays(offset);
            if (candidate.CompareTo(dt) <= 0)
                candidate = candidate.AddDays(7);

            if (nextTrigger == DateTime.MaxValue)
            {
                nextTrigger = candidate;
            }
            else
            {
                if (candidate.CompareTo(nextTrigger) < 0)
                {
                    nextTrigger = candidate;
                }
            }
        }

        // With no days, nextTrigger stays DateTime.MaxValue and the alarm gets that trigger.
        Alarm returnedAlarm = new Alarm();
        returnedAlarm.SetNextTrigger(nextTrigger);
        returnedAlarm.SetTitle(GetLabel());
        returnedAlarm.SetCommand(GetCommand());
        returnedAlarm.SetActionType(GetActionType());
        returnedAlarm.SetSchedule(this);

        return returnedAlarm;
    }

    private DateTime getFirstDayOnWk()
    {
        DateTime today = DateTime.Today;
        return today.AddDays(-1 * (int)today.DayOfWeek);
    }

    public override string ToString()
    {
        return GetLabel();
    }

    public string DescribeSchedule(IFormatProvider provider)
    {
        StringBuilder sb = new StringBuilder();

        DateTime weekStart = DateTime.Today;
        // Sunday of this week, so adding a DayOfWeek value (Sunday is 0) lands on a date with that
        // weekday name.
        weekStart = weekStart.AddDays(-1 * (int)weekStart.DayOfWeek);
        weekStart = weekStart.Add(GetTimeOfDay());

        for (int i = 0; i < GetDays().Count; i++)
        {
            sb.Append(weekStart.AddDays((int)GetDays()[i]).ToString("ddd", provider));
            if (i != GetDays().Count - 1)
                sb.Append(", ");
        }
        // Days print in list order. For example, Monday and Wednesday at 07:30 give "Mon, Wed
        // 07:30" under an English culture.
        sb.Append((" " + weekStart.ToString("HH:mm", provider)));

        return sb.ToString();
    }

    private bool isSchemaValid(string value)
    {
        bool result = false;
        // A missing attribute gives null, which matches no name, so ReadXml rejects it.
        foreach (string v in SchemaNames)
        { 
            if (v.Equals(value))
            {
                result = true;
            }
        }
        return result;
    }
    
    public void ReadXml(XmlReader reader)
    {
        // The reader must sit on the WeeklySchedule start element with an accepted Schema, or
        // nothing is read and an XmlException is thrown.
        if (reader.Name != typeof(WeeklySchedule).Name || 
           (isSchemaValid(reader.GetAttribute("Schema")) == false))
        {
            throw new XmlException("Unexpected alarm schedule element.");
        }

        while (reader.Read())
        {
            // Stops at this element's own end tag; other end tags, such as Days, pass through.
            if ((reader.NodeType == XmlNodeType.EndElement) && (reader.Name == typeof(WeeklySchedule).Name))
            {
                break;
            }

            if (reader.NodeType == XmlNodeType.Element)
            {
                // Unknown names are ignored, and absent elements keep the constructor defaults.
                switch (reader.Name)
                {
                    case "Name":
                        _name = reader.ReadString();
                        break;
                    case "Time":
                        {
                            Int64 ticks = Int64.Parse(reader.ReadString());
                            _timeOfDay = new TimeSpan(ticks);
                            break;
                        }
                    case "Days":
                        _daysOfWeek.Clear();
                        break;
                    case "Day":
                        // Day elements add in document order after Days has cleared the list, and
                        // Enum.Parse throws on an unknown day name.
                        _daysOfWeek.Add((DayOfWeek)Enum.Parse(typeof(DayOfWeek), reader.ReadString()));
                        break;

                    case "Action":
                        _command.Path(reader.ReadString());
                        break;

                    case "ActionType":
                        _actionType = (AlarmActionType)Enum.Parse(typeof(AlarmActionType), reader.ReadString());
                        break;

                    case "LastPause":
                        // WriteXml stores it in UTC; it is read back as local time, which the
                        // schedule compares with DateTime.Now.
                        _lastFired = DateTime.FromFileTime(Int64.Parse(reader.ReadString()));
                        break;
                }
            }
        }
    }

    // Writes the AlarmSchedule
    public void WriteXml(XmlWriter writer)
    {
        // Writes the start element that ReadXml expects the reader to be positioned on.
        writer.WriteStartElement(typeof(WeeklySchedule).Name);

        writer.WriteAttributeString("Schema", "Alarm");
        writer.WriteElementString("Name", GetLabel());
        writer.WriteElementString("Time", GetTimeOfDay().Ticks.ToString());

        writer.WriteStartElement("Days");

        foreach (DayOfWeek dayOfWeek in GetDays())
        {
            writer.WriteElementString("Day", dayOfWeek.ToString());
        }

        writer.WriteEndElement();

        writer.WriteElementString("Action", GetCommand().Path());
        writer.WriteElementString("ActionType", GetActionType().ToString());

        // Omitted when unset, so reading it back leaves _lastFired at MinValue.
        if (GetLastFired() != DateTime.MinValue)
        {
            writer.WriteElementString("LastPause", _lastFired.ToFileTimeUtc().ToString());
        }

        writer.WriteEndElement();
    }

    public System.Xml.Schema.XmlSchema GetSchema() { return (null); }
}
