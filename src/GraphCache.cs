/*
 * Keeps a rolling, lock-guarded hour of plot data for four channels. InitGraphCache ends the
 * window at the next five-minute mark, builds eight series as PV/SP pairs with their colours, and
 * loads history through the DataLogger. AddData then appends a timestamp, the run mode and eight
 * values per call. Each time the clock passes End, it slides the window forward and trims old
 * samples. Every series stays index-aligned with Timestamps and RunmodeData.
 */
using System;
using System.Collections.ObjectModel;
using GarsaRex;
using System.Drawing;

public class GraphCache
{
    public DateTime Start, End;
    public Collection<DateTime> Timestamps;
    public Collection<LOG_TYPE> LogTypes = new Collection<LOG_TYPE>();
    public Collection<byte> DataIndex = new Collection<byte>();
    public Collection<Color> PlotColors = new Collection<Color>();

    // Winformchart requires that it's data object doesn't change after
    // DataGenerator is fired, but the memory allocation is not an issue
    public Collection<float>[] Data;

    // Needed for background-coloring the program mode graph section
    public Collection<float> RunmodeData;

    public bool HeyMainFormDontEvenTry;

    // Constructor
    public GraphCache() { }

    public bool InitGraphCache(DataLogger datalog)
    {
        bool result = false;
        // InitGraphCache and AddData share this lock, so samples are never appended while the
        // collections are being loaded.
        lock(this)
        {
            End = DateTime.Now;
            // Rounds up to the next five-minute boundary: 10:37:20.5 becomes 10:40:00, and
            // 10:35:00 moves on to 10:40:00.
            End += TimeSpan.FromMinutes(5 - (End.Minute % 5))
                - TimeSpan.FromSeconds(End.Second) 
                - TimeSpan.FromMilliseconds(End.Millisecond);
            Start = End - TimeSpan.FromHours(1);
            // The order is PV then SP per channel, so Data[2*c] and Data[2*c+1] in AddData match
            // these entries.
            for (byte channel = 0; channel < 4; channel++)
            {
                LogTypes.Add(LOG_TYPE.HISTORY_PV);
                DataIndex.Add(channel);
                PlotColors.Add(GraphMode.Dark_PVColorList[channel]);
                LogTypes.Add(LOG_TYPE.HISTORY_SP);
                DataIndex.Add(channel);
                PlotColors.Add(GraphMode.Dark_SPColorList[channel]);
            }
            // Loading starts a minute before Start, matching the one-minute slack that TrimData
            // keeps.
            result = datalog.LoadPlotData(Start - TimeSpan.FromMinutes(1), End, LogTypes, DataIndex, out Timestamps, out Data, out RunmodeData);
        }
        return result;
    }

    public void AddData(JalreRo.Config ram)
    {
        lock(this)
        {
            // Samples are dropped unless the load produced all eight series.
            if (Data != null && Data.Length == 8)
            {
                if (DateTime.Now > End)
                {
                    End = DateTime.Now;
                    End += TimeSpan.FromMinutes(5 - (End.Minute % 5))
                            - TimeSpan.FromSeconds(End.Second)
                            - TimeSpan.FromMilliseconds(End.Millisecond);
                    Start = End - TimeSpan.FromHours(1);
                    TrimData();
                }
                Timestamps.Add(DateTime.Now);
                RunmodeData.Add((float)(byte)ram.GetRunMode());
                byte channel;
                for (channel = 0; channel < 4; channel++)
                {
                    Data[2 * channel].Add(ram.GetPV(channel));
                    Data[2 * channel + 1].Add(ram.GetSP(channel));
                }
            }
        }
    }
    private void TrimData()
    {
        if (Timestamps != null)
        {
            // Walks backwards so RemoveAt doesn't shift indexes still to be checked. The same
            // index is removed from every series to keep them aligned.
            for (int index = Timestamps.Count - 1; index >= 0; index--)
            {
                if (Timestamps[index] < Start - new TimeSpan(0, 1, 0))
                {
                    Timestamps.RemoveAt(index);
                    RunmodeData.RemoveAt(index);
                    for (int k = 0; k < Data.Length; k++)
                    {
                        Data[k].RemoveAt(index);
                    }
                }
            }
        }
    }
}
