/// <summary>
/// Builds the frames the host sends to the radio. A frame is
/// [0x02][command][payload length, word][payload][sum of the payload bytes][0x03];
/// a section payload is [OptionType][format code][record count, word][records].
/// The radio answers with frames of the same layout whose command is 'D' (0x44).
/// </summary>
static class FrameBuilder
{
    public static byte[] Build(byte command)
    {
        return Build(command, new byte[0]);
    }

    public static byte[] Build(byte command, byte[] payload)
    {
        byte[] frame = new byte[payload.Length + 6];
        byte sum = 0;
        frame[0] = ByteConstants.FrameStart();
        frame[1] = command;
        ByteReader.GetBytes((short)payload.Length).CopyTo(frame, 2);
        payload.CopyTo(frame, 4);
        foreach (byte value in payload)
        {
            sum += value;
        }
        frame[frame.Length - 2] = sum;
        frame[frame.Length - 1] = ByteConstants.FrameEnd();
        return frame;
    }

    /// <summary>An empty section: no records.</summary>
    public static byte[] Build(OptionType option)
    {
        return new byte[] { (byte)option, 0, 0, 0 };
    }

    /// <summary>A section holding one record.</summary>
    public static byte[] Build(OptionType option, byte code, byte[] data)
    {
        byte[] section = new byte[data.Length + 4];
        section[0] = (byte)option;
        section[1] = code;
        ByteReader.GetBytes((short)1).CopyTo(section, 2);
        data.CopyTo(section, 4);
        return section;
    }
}
