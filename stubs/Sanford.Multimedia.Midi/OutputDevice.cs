// Stand-in for the MIDI output device of Sanford.Multimedia.Midi, which no registry serves. It holds only
// the members notation's Form3 calls; instead of sounding, the device prints each message it is sent.
using System;

namespace Sanford.Multimedia
{
}

namespace Sanford.Multimedia.Midi
{
    public enum ChannelCommand
    {
        NoteOff = 0x80,
        NoteOn = 0x90,
        PitchWheel = 0xE0
    }

    public class ChannelMessage
    {
        public ChannelMessage(ChannelCommand command, int midiChannel, int data1, int data2)
        {
            Command = command;
            MidiChannel = midiChannel;
            Data1 = data1;
            Data2 = data2;
        }

        public ChannelCommand Command { get; private set; }
        public int MidiChannel { get; private set; }
        public int Data1 { get; private set; }
        public int Data2 { get; private set; }
    }

    public class OutputDevice : IDisposable
    {
        public OutputDevice(int deviceID)
        {
        }

        public void Send(ChannelMessage message)
        {
            Console.WriteLine("{0} {1} {2} {3}", message.Command, message.MidiChannel, message.Data1, message.Data2);
        }

        public void Dispose()
        {
        }
    }
}
