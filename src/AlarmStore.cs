/*
 * Holds the alarms keyed by their schedules, plus a separate list of occurrence schedules, and
 * loads and saves both as XML through IXmlSerializable. WriteXml writes a citrus root with a
 * version attribute, then a contexts section and an occurrences section. ReadXml expects that same
 * layout and re-sorts the alarms once reading ends. The constructor creates the helpers the store
 * owns: a one-second update timer, the media player with an error listener, the alarm monitor, the
 * scheduler and a waitable timer.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

public sealed partial class AlarmStore : IXmlSerializable
{
	public delegate void AlarmChangedHandler(Alarm sender, EventArgs e);

	/// <summary>
	/// Holds only the running program's version.
	/// </summary>
	private string[] ValidVersions = new string[1]
	{
		VersionNumber.GetCurrentVersion()
	};

	private Timer updateTimer;

	private MediaPlayerController player;

	private Dictionary<WeeklySchedule, Alarm> alarmsBySchedule;

	private Alarm selectedAlarm;

	private List<WeeklySchedule> occurrences;

	private WaitableTimer waitableTimer;

	private AlarmMonitor alarmMonitor;

	private Scheduler scheduler;

	private NotifyIcon notifyIcon;

	private string alarmPreview;

	private bool loading;

	private Alarm.StateChangedHandler stateChangedHandler;

	private AlarmChangedHandler changedInternal;

	public AlarmStore(NotifyIcon notifyIcon)
	{
		this.notifyIcon = notifyIcon;
		alarmsBySchedule = new Dictionary<WeeklySchedule, Alarm>();
		occurrences = new List<WeeklySchedule>();
		updateTimer = new Timer();
		// The timer ticks every 1000 ms and starts at once.
		updateTimer.Interval = 1000;
		updateTimer.Start();
		loading = false;
		player = new MediaPlayerController();
		player.AddErrorListener(Player_Error);
		alarmMonitor = new AlarmMonitor();
		scheduler = new Scheduler();
		stateChangedHandler = Alarm_StateChanged;
		waitableTimer = new WaitableTimer();
		changedInternal += OnAlarmChanged;
	}

	public void ReadXml(XmlReader reader)
	{
		// The reader must already be on the root element. If the name is wrong, or
		// IsCompatibleVersion rejects the version attribute, an XmlException is thrown before
		// anything is cleared.
		if (reader.Name != "citrus" || !IsCompatibleVersion(reader.GetAttribute("version")))
		{
			throw new XmlException("Citrus Alarm Clock was unable to load the specified file, because it is not valid XML, or does not comply with the internal XML format.");
		}
		// The current alarms are cleared only after the root check passes, so a rejected file
		// leaves the store as it was.
		ClearAlarms();
		// WeeklySchedule elements that come before any section header are treated as contexts.
		bool inContexts = true;
		while (reader.Read())
		{
			// Stops at the root's end tag, so the reader consumes nothing that follows the citrus
			// element.
			if (reader.NodeType == XmlNodeType.EndElement && reader.Name == "citrus")
			{
				break;
			}
			// Text, whitespace and the end tags of the sections are skipped; only start elements
			// change the state.
			if (reader.NodeType != XmlNodeType.Element)
			{
				continue;
			}
			switch (reader.Name)
			{
			case "contexts":
				inContexts = true;
				break;
			case "occurrences":
				inContexts = false;
				break;
			case "WeeklySchedule":
			{
				WeeklySchedule schedule = new WeeklySchedule();
				schedule.ReadXml(reader);
				// Alarms under contexts go through AddAlarm, while alarms under occurrences only
				// go into occurrences.
				if (inContexts)
				{
					AddAlarm(schedule);
				}
				else
				{
					occurrences.Add(schedule);
				}
				break;
			}
			}
		}
		// The alarms are sorted once, after every schedule has been read.
		SortAlarms(null);
	}

	public void WriteXml(XmlWriter writer)
	{
		writer.WriteStartElement("citrus");
		writer.WriteAttributeString("version", VersionNumber.GetCurrentVersion());
		writer.WriteStartElement("contexts");
		// Keys are written in dictionary enumeration order. ReadXml sorts after loading, so the
		// file order is not relied on.
		foreach (WeeklySchedule schedule in alarmsBySchedule.Keys)
		{
			schedule.WriteXml(writer);
		}
		writer.WriteEndElement();
		writer.WriteStartElement("occurrences");
		foreach (WeeklySchedule occurrence in occurrences)
		{
			occurrence.WriteXml(writer);
		}
		writer.WriteEndElement();
		writer.WriteEndElement();
	}

	public XmlSchema GetSchema()
	{
		// A null schema is the usual IXmlSerializable answer when the class reads and writes its
		// XML itself.
		return null;
	}
}
