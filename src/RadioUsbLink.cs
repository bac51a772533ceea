using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Security.Cryptography;
using BFDX.IO.USB;

/// <summary>Класс для работы с самим комплексом</summary>
static class RadioUsbLink
{
  /// <summary>Подтверждение приёма</summary>
  static readonly byte[] AckMessage;
  /// <summary>Отказ</summary>
  static readonly byte[] NakMessage;
  /// <summary>Конец передачи</summary>
  static readonly byte[] EotMessage;
  /// <summary>Последовательность завершения работы</summary>
  static readonly byte[] PowerOffCommand;
  /// <summary>Механизм шифрования</summary>
  static BFDX.Cryptography.AESsvr Cipher;
  /// <summary>Поставщик контрольных сумм (Message Digest)</summary>
  static MD5CryptoServiceProvider MDProvider;

  /// <summary>
  /// Builds the one-byte control frames once, so every control send reuses the same arrays. It also
  /// creates the single Cipher and MD5 provider that all calls share. The IV is fixed here, while
  /// the key is assigned only by SetKeyFromPassword.
  /// </summary>
  static RadioUsbLink()
  {
    AckMessage = new byte[] { ByteConstants.Ack() };
    NakMessage = new byte[] { ByteConstants.Nak() };
    EotMessage = new byte[] { ByteConstants.EndOfTransmission() };
    PowerOffCommand = new byte[] { ByteConstants.ValueSeventyEight() };
    Cipher = new BFDX.Cryptography.AESsvr();
    Cipher.IV = System.Convert.FromBase64String(StringTable.Get(1570237401));
    MDProvider = new MD5CryptoServiceProvider();
  }

  /// <summary>Найти подключённый комплекс</summary>
  /// <param name="handle">Дескриптор окна</param>
  /// <param name="device">Подходящий комплекс</param>
  /// <returns>Найден ли комплекс</returns>
  internal static bool ScanForDevice(nint handle, out BFDX.IO.USB.ProUSB device)
  {
    // Walks the sorted catalog in order and stops at the first entry whose ProUSB instance passes
    // ProUSB.Validation, so when two radios are attached the earlier catalog entry wins. The
    // catalog is fetched again for the loop test and for each index.
    for (int i = 0; i < DeviceCatalog.GetSortedDevices().Length; i++)
    {
      BFDX.IO.USB.DeviceInfo usbInfo = DeviceCatalog.GetSortedDevices()[i].GetUsbInfo();
      // A fresh ProUSB is built for each candidate, using the window handle and the clipboard
      // report length. A candidate that fails validation is replaced by the next one, and the out
      // parameter ends up holding the one that passed.
      device = new BFDX.IO.USB.ProUSB(handle, usbInfo, Clipboard.ReportLength, 0, false);
      if (ProUSB.Validation(device))
      {
        return true;
      }
    }
    // Reached when the catalog is empty or no candidate validates. The device is then null, so
    // callers must check the result before they use it.
    device = null;
    return false;
  }

  /// <summary>Найти описание подключённого комплекса</summary>
  /// <param name="handle">Дескриптор окна</param>
  /// <param name="device">Подходящий комплекс</param>
  /// <returns>Описание найденного комплекса</returns>
  internal static DeviceDescriptor FindDeviceInfo(nint handle, out BFDX.IO.USB.ProUSB device)
  {
    // Runs the same scan as ScanForDevice but returns the matching catalog entry, so the caller
    // gets both the opened device and its descriptor. A null result with a null device means no
    // entry validated.
    for (int i = 0; i < DeviceCatalog.GetSortedDevices().Length; i++)
    {
      BFDX.IO.USB.DeviceInfo usbInfo = DeviceCatalog.GetSortedDevices()[i].GetUsbInfo();
      device = new BFDX.IO.USB.ProUSB(handle, usbInfo, Clipboard.ReportLength, 0, false);
      if (ProUSB.Validation(device))
      {
        return DeviceCatalog.GetSortedDevices()[i];
      }
    }
    device = null;
    return null;
  }

  /// <summary>Отправить команду опознавания</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendIdentifyCommand(BFDX.IO.USB.ProUSB device)
  {
    // Goes through SendTaggedCommand, so the tag is encrypted with the current key and counts as
    // done only when the device answers with the acknowledge byte.
    return SendTaggedCommand(StringTable.Get(1570206462), device);
  }

  /// <summary>Отправить команду состояния</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendStatusCommand(BFDX.IO.USB.ProUSB device)
  {
    // Uses the same encrypted send-and-acknowledge path as SendIdentifyCommand, with a different
    // tag.
    return SendTaggedCommand(StringTable.Get(1570237432), device);
  }

  /// <summary>Отправить команду сброса</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendResetCommand(BFDX.IO.USB.ProUSB device)
  {
    // Uses the same encrypted send-and-acknowledge path, with its own tag.
    return SendTaggedCommand(StringTable.Get(1570207113), device);
  }

  /// <summary>Отправить дополненную нулями строку без шифрования</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendPaddedText(BFDX.IO.USB.ProUSB device)
  {
    // Unlike the tagged commands, this text is sent in plain form and no reply is awaited, so
    // success only means the transmit call returned true.
    byte[] data = System.Text.Encoding.ASCII.GetBytes(StringTable.Get(1570237408));
    // Eleven zero bytes follow the ASCII text. A new byte array starts zeroed, so copying the text
    // to offset 0 leaves the tail zero; a five-character text becomes a sixteen-byte frame.
    byte[] padded = new byte[data.Length + 11];
    data.CopyTo(padded, 0);
    return Write(device, padded);
  }

  /// <summary>Отправить текстовую команду и дождаться подтверждения</summary>
  /// <param name="tag">Текст команды</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  private static bool SendTaggedCommand(string tag, BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // The prefixed text goes only to the log; the device receives the bare tag.
      string completeTag = StringTable.Get(1570237420) + tag;
      Logger.Write(completeTag);

      // The encrypted write comes first, then exactly one status byte is read. The && keeps
      // ReadAck from running when the write has already failed.
      if (WriteText(device, tag, true) && ReadAck(device))
      {
        Logger.Succeed(false);
        return true;
      }
    }
    catch
    {
    }

    // Reached on a failed write, on a missing or non-acknowledge status byte, or on any exception,
    // and each case is logged the same way.
    Logger.Fail();
    return false;
  }

  /// <summary>Отправить признак конца передачи</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool SendEndOfTransmission(BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Sends the single end-of-transmission byte unencrypted and waits for no reply.
      // WriteFullConfig, WriteConfigOnly and the upload routines call this to close a session.
      if (ProUSB.Validation(device) && device.Transmit(EotMessage))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Уведомить хост о прекращении связи</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool SendEndFrame(BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Sends the one-byte PowerOffCommand in plain form and then requires an acknowledge byte. It
      // does not call ProUSB.Validation first, so a null device ends in a caught
      // NullReferenceException and false.
      if (device.Transmit(PowerOffCommand) && ReadAck(device))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Проверить контрольную сумму блока и отправить его</summary>
  /// <param name="buffer">Блок данных с контрольной суммой в последнем байте</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  internal static bool SendVerifiedBlock(ref byte[] buffer, BFDX.IO.USB.ProUSB device)
  {
    int length;
    try
    {
      // An empty buffer makes buffer[length - 1] throw, and the catch turns that into false.
      length = buffer.Length;
      // The last byte must equal ComputeChecksum over the same buffer. ComputeChecksum stops one
      // byte short of the end, so the stored checksum byte never counts toward its own sum. A
      // mismatch returns false before anything is transmitted.
      if (buffer[length - 1] != ComputeChecksum(buffer))
      {
        return false;
      }

      // The whole block, checksum included, is encrypted on the way out and must be answered by
      // the acknowledge byte.
      if (Write(device, buffer, true) && ReadAck(device))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Чтение блока данных</summary>
  /// <param name="buffer">Буфер для прочитанных данных</param>
  /// <param name="order">Идентификация</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли прошло чтение</returns>
  internal static bool ReceiveBlock(ref byte[] buffer, int order, BFDX.IO.USB.ProUSB device)
  {
    // Fixes the direction value rw to 0.
    return ReceiveChecksummedBlock(ref buffer, order, 0, device);
  }

  /// <summary>Чтение блока данных с проверкой контрольной суммы</summary>
  /// <param name="buffer">Буфер данных</param>
  /// <param name="order">Идентификация</param>
  /// <param name="rw">Направление</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли прошло чтение</returns>
  internal static bool ReceiveChecksummedBlock(ref byte[] buffer, int order, int rw, BFDX.IO.USB.ProUSB device)
  {
    byte[] data;
    byte[] reply;
    int length;

    try
    {
      // The size of the caller's buffer decides how many payload bytes are requested.
      length = buffer.Length;

      // The request is four bytes: the read command byte, then order spread across two bytes, then
      // the length.
      data = new byte[4];
      data[0] = ByteConstants.ReadCommand();

      // Byte 1 holds bits 4–11 of order. Byte 2 holds the low four bits of order in its upper
      // nibble, with rw added below them. For order 0x123 and rw 0 the two bytes are 0x12 and
      // 0x30.
      data.SetValue((byte)((order >> 4) & 0xff), 1);
      data.SetValue((byte)(((order << 4) & 0xff) + rw), 2);
      // The length is cast to a byte, so only sizes up to 255 are sent as they are; a 256-byte
      // buffer would be requested as 0.
      data.SetValue((byte)length, 3);

      if (ProUSB.Validation(device))
      {
        // The request goes out encrypted. The reply is read as encrypted blocks that must decrypt
        // to exactly length + 5 bytes, and its last byte must equal ComputeChecksum of the reply.
        if (Write(device, data, true) &&
           Read(device, length + 5, true, out reply) &&
           reply[reply.Length - 1] == ComputeChecksum(reply))
        {
          // The payload starts at offset 4 of the reply. Four header bytes plus one trailing
          // checksum byte make up the five extra bytes, so the payload fills indices 4 through
          // length + 3.
          Array.Copy(reply, 4, buffer, 0, length);
          return true;
        }
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Отправить данные и дождаться подтверждения</summary>
  /// <param name="buffer">Данные</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  internal static bool TransmitVerified(byte[] buffer, BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Does a plain transmit followed by a one-byte acknowledge check. The buffer is not
      // encrypted here, so any framing or encryption must already be in it.
      if (ProUSB.Validation(device) && device.Transmit(buffer) && ReadAck(device))
      {
        return true;
      }
    }
    catch
    {
    }

    return false;
  }

  /// <summary>Обмен блоком из 8 байтов</summary>
  /// <param name="buffer">Буфер для полученных данных</param>
  /// <param name="blockNumber">Номер запрашиваемого блока</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  internal static bool ExchangeBlock(byte[] buffer, int blockNumber, BFDX.IO.USB.ProUSB device)
  {
    byte[] request;
    byte[] reply = null;

    try
    {
      // The request is two plain bytes: 0x10 and the block number plus one, so block 0 is
      // requested as 1. The byte cast wraps block 255 to 0.
      request = new byte[2];
      request[0] = 0x10;

      request.SetValue((byte)(blockNumber + 1), 1);

      if (ProUSB.Validation(device))
      {
        // Receive is asked for exactly 8 bytes. Array.Copy then needs the caller's buffer to hold
        // at least 8 bytes, or it throws and the method returns false.
        if (device.Transmit(request) && device.Receive(ref reply, 8))
        {
          Array.Copy(reply, buffer, 8);
          // The host acknowledges the 8 bytes before it reads the device's own one-byte status.
          if (device.Transmit(AckMessage))
          {
            if (device.Receive(ref reply, 1))
            {
              // Either the acknowledge byte or the refusal byte ends the exchange with true. Only
              // a different byte, no byte or an exception gives false.
              if (reply[0] == ByteConstants.Ack() || reply[0] == ByteConstants.Nak())
              {
                return true;
              }
            }
          }
        }
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Отправить данные и дождаться подтверждения</summary>
  /// <param name="buffer">Данные</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  internal static bool TransmitChecked(byte[] buffer, BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Runs the same plain transmit-and-acknowledge sequence as TransmitVerified.
      if (ProUSB.Validation(device) && device.Transmit(buffer) && ReadAck(device))
      {
        return true;
      }
    }
    catch
    {
    }

    return false;
  }

  /// <summary>Отправить запрос и получить байт ответа</summary>
  /// <param name="buffer">Содержимое, которое нужно записать</param>
  /// <param name="device">Экземпляр USB-оборудования</param>
  /// <returns>Байт ответа или -1</returns>
  internal static int ExchangeReplyByte(byte[] buffer, BFDX.IO.USB.ProUSB device)
  {
    byte[] status = null;
    int replyByte;

    try
    {
      // Sends a plain request, then reads a single reply byte that becomes the result.
      if (ProUSB.Validation(device) &&
        device.Transmit(buffer) &&
        device.Receive(ref status, 1))
      {
        // status[0] is a byte, so a successful result is always between 0 and 255 and can never be
        // mistaken for -1.
        replyByte = status[0];
        // The reply byte is returned only after the host acknowledges it and the device
        // acknowledges back. A failure in either step discards the byte and yields -1.
        if (device.Transmit(AckMessage))
        {
          if (ReadAck(device))
          {
            return replyByte;
          }
        }
      }
    }
    catch
    {
    }
    return -1;
  }

  /// <summary>Читать и проверять подтверждение</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Получено ли подтверждение</returns>
  private static bool ReadAck(BFDX.IO.USB.ProUSB device)
  {
    byte[] status = null;

    try
    {
      // Reads exactly one byte and returns true only when it equals ByteConstants.Ack(). A
      // refusal, any other byte, a failed receive or a device that fails validation all give
      // false.
      if (ProUSB.Validation(device) && device.Receive(ref status, 1))
      {
        return status[0] == ByteConstants.Ack(); // Подтверждение
      }
    }
    catch
    {
    }

    return false;
  }

  /// <summary>Ожидать подтверждение несколько раз</summary>
  /// <param name="device">USB</param>
  /// <param name="times">Количество попыток</param>
  /// <returns>Получено ли подтверждение</returns>
  private static bool WaitForAck(BFDX.IO.USB.ProUSB device, int times)
  {
    byte[] status = null;

    try
    {
      // Doubling times and then testing with a post-decrement gives 2 × times − 1 receive
      // attempts. times 8 gives 15 attempts, times 1 gives one, and times 0 gives none and returns
      // false.
      times *= 2;
      for (; times-- > 1; )
      {
        if (ProUSB.Validation(device) && device.Receive(ref status, 1) &&
          status[0] == ByteConstants.Ack())
        {
          return true;
        }
        // Each failed poll sleeps half a second, so 15 failed attempts add 7.5 seconds of sleep on
        // top of the receive calls themselves.
        System.Threading.Thread.Sleep(500);
      }
    }
    catch
    {
    }

    return false;
  }

  /// <summary>Читать и проверять отказ</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Получен ли отказ</returns>
  private static bool ReadNak(BFDX.IO.USB.ProUSB device)
  {
    byte[] status = null;

    try
    {
      // Mirrors ReadAck for the refusal byte. Any other byte, including an acknowledge, gives
      // false.
      if (ProUSB.Validation(device) && device.Receive(ref status, 1))
      {
        return status[0] == ByteConstants.Nak();
      }
    }
    catch
    {
    }

    return false;
  }

  /// <summary>Отправить устройству отказ</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  public static bool SendStopFrame(BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Sends the single refusal byte in plain form. ReadRadioName, ReadRadioVersion and
      // ReadAllSettings send it on their failure paths.
      if (ProUSB.Validation(device) && device.Transmit(NakMessage))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Отправить подтверждение</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  private static bool SendAck(BFDX.IO.USB.ProUSB device)
  {
    try
    {
      // Sends a plain single acknowledge byte. ReadAllSettings sends it after each packet it has
      // applied and then reads the next packet.
      if (ProUSB.Validation(device) && device.Transmit(AckMessage))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Рассчитать контрольную сумму</summary>
  /// <param name="buffer">Область данных</param>
  /// <returns>Контрольная сумма</returns>
  internal static byte ComputeChecksum(byte[] buffer)
  {
    int i;
    int sum = 0;

    byte value = 0;

    // Найти последовательность
    int length = buffer.Length - 1;
    // Looks for the first 0x57 byte and never examines the final byte; the sum starts four bytes
    // after that marker.
    for (i = 0; i < length; i++)
    {
      if (buffer[i] == 0x57)
      {
        break;
      }
    }
    // If no 0x57 is found, i equals length here and becomes length + 4, so the summing loop does
    // not run and the checksum is 0. A 0x57 within the last four positions before the final byte
    // also leaves nothing to sum.
    i += 4;

    // Рассчитать сумму
    for (; i < length; i++)
    {
      // The final byte is left out of the sum, since callers keep the checksum there.
      sum += buffer[i];
    }

    // Worked example: bytes 0x80, 0x90 and 0x10 after the skipped span sum to 288, and 288 % 256
    // gives 32 (0x20). Taking the value modulo 256 keeps it within a byte, so Convert.ToByte
    // cannot overflow.
    value = System.Convert.ToByte(sum % 256);

    return value;
  }

  /// <summary>Установить MD5-ключ модуля шифрования</summary>
  /// <param name="newKey">Новый ключ</param>
  internal static void SetKeyFromPassword(string newKey)
  {
    // A null or empty password is hashed as the empty string, so a key is always assigned rather
    // than left as it was.
    if (string.IsNullOrEmpty(newKey))
    {
      newKey = string.Empty;
    }

    // Encoding.ASCII maps each non-ASCII character to '?', so passwords that differ only in such
    // characters produce the same key.
    byte[] data = System.Text.Encoding.ASCII.GetBytes(newKey);
    // The key is the 16-byte MD5 digest of the text, whatever the password's length. Every later
    // encrypted Write, Read and ReadReply uses this key until the next call.
    data = MDProvider.ComputeHash(data);
    Cipher.Key = data;
  }

  /// <summary>Зашифровать данные</summary>
  /// <param name="data">Открытый текст для шифрования</param>
  /// <returns>Зашифрованные данные</returns>
  internal static byte[] EncryptPayload(byte[] data)
  {
    // Exposes the shared Cipher with its current key and fixed IV.
    return Cipher.Encrypt(data);
  }

  /// <summary>Расшифровать данные</summary>
  /// <param name="data">Данные расшифровываются</param>
  /// <returns>Открытый текст после расшифровки</returns>
  internal static byte[] DecryptPayload(byte[] data)
  {
    // Uses the same shared key and IV as EncryptPayload and every encrypted exchange.
    return Cipher.Decrypt(data);
  }

  /// <summary>Записать строку в устройство без шифрования</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="buffer">Строка</param>
  /// <returns>Успешно ли прошло написание</returns>
  private static bool WriteText(BFDX.IO.USB.ProUSB device, string buffer)
  {
    return WriteText(device, buffer, false);
  }

  /// <summary>Записать строку в устройство</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="buffer">Строка</param>
  /// <param name="chipherly">Зашифровать ли</param>
  /// <returns>Успешно ли прошло написание</returns>
  private static bool WriteText(BFDX.IO.USB.ProUSB device, string buffer, bool chipherly)
  {
    // A null string is sent as zero bytes instead of throwing.
    if (buffer == null)
    {
      buffer = string.Empty;
    }

    // ASCII encoding turns each character into one byte, and non-ASCII characters are sent as '?'.
    byte[] data = System.Text.Encoding.ASCII.GetBytes(buffer);
    return Write(device, data, chipherly);
  }

  /// <summary>Записать данные в устройство без шифрования</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="buffer">Содержимое, которое нужно записать</param>
  /// <returns>Успешно ли написание</returns>
  private static bool Write(BFDX.IO.USB.ProUSB device, byte[] buffer)
  {
    return Write(device, buffer, false);
  }

  /// <summary>Записать данные в устройство</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="buffer">Содержимое, которое нужно записать</param>
  /// <param name="chipherly">Зашифровать ли</param>
  /// <returns>Успешно ли написание</returns>
  private static bool Write(BFDX.IO.USB.ProUSB device, byte[] buffer, bool chipherly)
  {
    // Зашифровать
    if (chipherly)
    {
      // Assigning to the parameter does not change the caller's variable; only the local reference
      // now points to the encrypted data.
      buffer = Cipher.Encrypt(buffer);
    }

    // There is no validation or exception handling here, so a null device or a throwing transmit
    // reaches the caller. Several callers wrap this call in a catch, while others such as
    // ReadRadioName and the upload routines do not.
    return device.Transmit(buffer);
  }

  /// <summary>Чтение из устройства без шифрования</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="length">Какой объем данных нужно прочитать из устройства</param>
  /// <param name="buffer">Куда следует поместить прочитанные данные</param>
  /// <returns>Успешно ли читать</returns>
  private static bool Read(BFDX.IO.USB.ProUSB device, int length, out byte[] buffer)
  {
    return Read(device, length, false, out buffer);
  }

  /// <summary>Читать из устройства</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="length">Какой объем данных нужно прочитать из устройства</param>
  /// <param name="chipherly">Зашифрованы ли данные</param>
  /// <param name="buffer">Куда следует помещать прочитанные данные</param>
  /// <returns>Успешно ли читать</returns>
  private static bool Read(BFDX.IO.USB.ProUSB device, int length, bool chipherly, out byte[] buffer)
  {
    // buffer is null on every failure path below.
    buffer = null;
    // Зашифровано?
    if (chipherly)
    {
      int encryptedLength;

      // Encrypted replies are read as whole 16-byte blocks. A length under 16 reads one block;
      // otherwise the next multiple of 16 above length is read, so 20 reads 32 and an exact 32
      // still reads 48.
      if (length < 16)
        encryptedLength = 16;
      else
        encryptedLength = (length / 16 + 1) * 16;

      if (device.Receive(ref buffer, encryptedLength))
      {
        buffer = Cipher.Decrypt(buffer);
        // After decryption the plain text must be exactly the requested length, and any other size
        // is treated as a failed read.
        if (buffer.Length == length)
        {
          return true;
        }
        buffer = null;
        return false;
      }
      buffer = null;
      return false;
    }
    // Plain reads request exactly length bytes.
    if (device.Receive(ref buffer, length))
    {
      return true;
    }
    buffer = null;
    return false;
  }

  /// <summary>Прочитать ответ устройства</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="chipherly">Зашифрован ли ответ</param>
  /// <param name="buffer">Куда следует поместить прочитанные данные</param>
  /// <returns>Был ли прочитан успешно</returns>
  private static bool ReadReply(BFDX.IO.USB.ProUSB device, bool chipherly, out byte[] buffer)
  {
    // Receive is called without a length, so the reply is whatever size the device sent. This is
    // the reader used when the packet size is not known in advance.
    buffer = null;
    // Прочитать ответ
    if (device.Receive(ref buffer))
    {
      // Если шифрование
      if (chipherly)
      {
        // Это код состояния?
        if (buffer.Length == 1)
        {
          // Специальная обработка, статус код
          if (buffer[0] == ByteConstants.Ack() || buffer[0] == ByteConstants.Nak() || buffer[0] == ByteConstants.ValueTwentyFour() ||
            buffer[0] == ByteConstants.EndOfTransmission())
          {
            // A one-byte status reply is returned undecrypted when it is the acknowledge, refusal,
            // end-of-transmission or ByteConstants.ValueTwentyFour() byte. Callers such as
            // ReadAllSettings can therefore test buffer[0] directly.
            return true;
          }
          // Any other single byte is rejected without being decrypted.
          return false;
        }
        // Таким образом, расшифровать принятую информацию
        buffer = Cipher.Decrypt(buffer);
        // Longer replies are decrypted with the shared Cipher, and a null result from Decrypt
        // counts as failure.
        if (buffer != null)
        {
          return true;
        }
        buffer = null;
        return false;
      }
      // Without encryption the raw bytes are returned exactly as received.
      return true;
    }
    buffer = null;
    return false;
  }

  /// <summary>Считать имя радиостанции</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="radioName">Имя радиостанции</param>
  /// <param name="requireName">Требовать ли непустое имя</param>
  /// <returns>Успешно ли читать</returns>
  internal static bool ReadRadioName(BFDX.IO.USB.ProUSB device, out string radioName, bool requireName)
  {
    byte[] order, buffer, nameBytes;

    // The two-byte body [2, 0] is wrapped by FrameBuilder with the read command byte and then sent
    // encrypted.
    order = new byte[2];
    order[0] = 2;
    order = FrameBuilder.Build(ByteConstants.ReadCommand(), order);

    // Only a reply that decrypts to exactly 170 bytes is accepted.
    if (Write(device, order, true) &&
      ReadReply(device, true, out buffer) && buffer.Length == 170)
    {
      nameBytes = new byte[8];
      // The name is the 8 bytes at offset 8. '?' characters are trimmed from both ends, which also
      // removes any non-ASCII bytes that Encoding.ASCII decoded as '?' at the edges.
      Array.Copy(buffer, 8, nameBytes, 0, 8);
      radioName = System.Text.Encoding.ASCII.GetString(nameBytes).Trim(new char[] { '?' });
      if (!requireName)
      {
        return true;
      }
      // With requireName set, an empty or whitespace-only name falls through to the failure path
      // below, which also sends the refusal byte.
      if (!string.IsNullOrWhiteSpace(radioName))
      {
        return true;
      }
    }
    // On any failure the name is empty and a refusal byte is sent to the device.
    radioName = string.Empty;
    SendStopFrame(device);
    return false;
  }

  /// <summary>Считать информацию об устройстве</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <param name="radioID">Радио идентификатор</param>
  /// <param name="count">Количество ресурсов</param>
  /// <returns>Успешно ли читать</returns>
  internal static bool ReadRadioVersion(BFDX.IO.USB.ProUSB device, out string radioID, out int count)
  {
    byte[] order, buffer;

    order = new byte[2];
    // The request body is [43, 0], wrapped with the read command.
    order[0] = 43;
    order = FrameBuilder.Build(ByteConstants.ReadCommand(), order);

    // Прочитать идентификатор радиостанции и общее количество ресурсов
    if (Write(device, order, true) &&
      ReadReply(device, true, out buffer) && buffer.Length == 62)
    {
      // A valid reply decrypts to exactly 62 bytes: 48 ID bytes from offset 8, then the resource
      // count read by ByteReader.ReadInt at offset 56, right after the ID.
      byte[] idBytes;
      idBytes = new byte[48];
      Array.Copy(buffer, 8, idBytes, 0, 48);
      radioID = ByteReader.ReadText(idBytes);

      count = ByteReader.ReadInt(buffer, 56);
      return true;
    }
    // On failure the ID is empty, the count is zero, and the refusal byte is sent.
    radioID = string.Empty;
    count = 0;
    SendStopFrame(device);
    return false;
  }

  /// <summary>Получить модель комплекса</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Модель комплекса</returns>
  internal static ModelMetadata LoginWithKey(BFDX.IO.USB.ProUSB device)
  {
    byte[] order, buffer;

    try
    {
      // The request body is [1, 0], wrapped with the read command; LoginAndLoadInfo opens with the
      // same request.
      order = new byte[2];
      order[0] = 1;
      order = FrameBuilder.Build(ByteConstants.ReadCommand(), order);

      Logger.Write(StringTable.Get(1570239219));

      // There is no length check, so a reply shorter than 24 bytes makes the Array.Copy below
      // throw, and the catch turns that into null.
      if (Write(device, order, true) && ReadReply(device, true, out buffer))
      {
        // The success entry is logged as soon as a reply arrives and before decoding, so a record
        // that fails to decode still returns null after that entry.
        Logger.Succeed(false);

        byte[] pureData = new byte[16];
        // The model record is the 16 bytes at offset 8 of the decrypted reply.
        Array.Copy(buffer, 8, pureData, 0, 16);
        ModelMetadata descriptor;

        if (Translator.TryDecodeDeviceRecord(pureData, out descriptor))
        {
          return descriptor;
        }
      }
    }
    catch
    {
    }
    // Null covers a failed send or read, an unrecognised record and any exception; none of these
    // paths logs a failure entry.
    return null;
  }

  /// <summary>Обнаружить модель связи</summary>
  /// <remarks>Если модель не распознана, описание собирается из полученных данных</remarks>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Модель комплекса</returns>
  internal static ModelMetadata LoginAndLoadInfo(BFDX.IO.USB.ProUSB device)
  {
    byte[] order, buffer;

    try
    {
      order = new byte[2];
      order[0] = 1;
      order = FrameBuilder.Build(ByteConstants.ReadCommand(), order);

      Logger.Write(StringTable.Get(1570239219));

      if (Write(device, order, true) && ReadReply(device, true, out buffer))
      {
        Logger.Succeed(false);

        byte[] pureData = new byte[16];
        Array.Copy(buffer, 8, pureData, 0, 16);
        ModelMetadata descriptor;

        // A recognised record returns the catalog model, as in LoginWithKey. Otherwise a
        // descriptor is built from the reply itself.
        if (Translator.TryDecodeDeviceRecord(pureData, out descriptor))
        {
          return descriptor;
        }

        // The first 8 record bytes are read as the radio ID in ASCII and used as the model name.
        string radioID = System.Text.Encoding.ASCII.GetString(pureData, 0, 8);
        BFDX.IO.USB.DeviceInfo deviceInfo = DeviceCatalog.CreateDeviceInfo();
        string label = StringTable.Get(1570236956);
        string name = radioID;
        string alias = StringTable.Get(1570236956);
        // The fallback capabilities are fixed: four preset size sources and five provider
        // profiles, whatever the radio reports.
        ConfigSource[] sizes = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(), PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        bool enabled = true;
        ServiceProfile[] providers = new ServiceProfile[] { ProviderRegistry.Provider01, ProviderRegistry.Provider02, ProviderRegistry.Provider03, ProviderRegistry.Provider04, ProviderRegistry.Provider07 };
        DeviceDescriptor info = new DeviceDescriptor(deviceInfo, label, name, alias, sizes, enabled, providers, string.Empty, (PaletteIndex)255, false, false, null, true, true, false);

        // The zone and channel counts are 16-bit words at record offsets 8 and 10, which are reply
        // offsets 16 and 18. They become the model's range.
        int zoneCount = ByteReader.ReadWord(pureData, 8);
        int channelCount = ByteReader.ReadWord(pureData, 10);
        descriptor = new ModelMetadata(info);
        descriptor.SetRange(new ConfigSource(zoneCount, channelCount));
        return descriptor;
      }
    }
    catch
    {
    }
    return null;
  }

  /// <summary>Прочитать все настройки из комплекса</summary>
  /// <param name="form">Форма для сообщений</param>
  /// <param name="context">Контекст приложения</param>
  /// <param name="report">Получаемые данные</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  public static bool ReadAllSettings(System.Windows.Forms.Form form, AppContext context, DeviceReport report, BFDX.IO.USB.ProUSB usb)
  {
    // The model name, range and version are formatted once and appended to each error message
    // below.
    string errorTag = string.Format(StringTable.Get(1570236932), (object)report.GetMetadata().GetModel().GetName(),
      (object)report.GetMetadata().GetRange().ToString(),
      (object)report.GetMetadata().GetVersion().ToString());

    // If the read request cannot be written, the method returns false without showing any message.
    if (RequestRead(usb))
    {
      while (true)
      {
        byte[] buffer;

        // Each packet is read by ReadReply in encrypted mode, so a single status byte arrives
        // undecrypted and anything longer is decrypted.
        if (!ReadReply(usb, true, out buffer))
        {
          MessageBoxes.ShowMessage(form, ResourceText.Get(5640) + errorTag);
          return false;
        }

        // Признак окончания передачи
        if (buffer.Length == 1 && buffer[0] == ByteConstants.EndOfTransmission())
        {
          // A lone end-of-transmission byte ends the loop. context.Apply is called only here,
          // after every earlier packet has been parsed and acknowledged.
          Logger.Complete();
          // Сохранение данных
          if (context.Apply(report))
          {
            MessageBoxes.ShowMessage(form, ResourceText.Get(5634));
            return true;
          }
          MessageBoxes.ShowMessageWithTitle(form, ResourceText.Get(5650), ResourceText.Get(5654) + errorTag);
          return false;
        }

        // A packet that parses is acknowledged and the loop reads the next one. A parse failure
        // breaks out, and that includes a one-byte status other than end-of-transmission, since
        // ApplyReceivedData rejects frames under six bytes.
        if (ApplyReceivedData(buffer, report))
        {
          if (SendAck(usb))
          {
            continue;
          }
          // An acknowledge that cannot be sent is reported with the same message as a failed read.
          MessageBoxes.ShowMessage(form, ResourceText.Get(5640) + errorTag);
          return false;
        }

        break;
      }

      // After a parse failure, the refusal byte is sent before the error is shown.
      SendStopFrame(usb);
      MessageBoxes.ShowMessage(form, ResourceText.Get(5654) + errorTag);
    }

    // Also reached when the read request could not be sent.
    return false;
  }

  /// <summary>Отправить запрос на чтение настроек</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  private static bool RequestRead(BFDX.IO.USB.ProUSB device)
  {
    byte[] data;
    try
    {
      // The request is the read command framed with no body and sent encrypted. No acknowledge is
      // awaited, because ReadAllSettings reads the first data packet next.
      data = FrameBuilder.Build(ByteConstants.ReadCommand());
      if (Write(device, data, true))
      {
        return true;
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Разобрать полученный пакет данных</summary>
  /// <param name="buffer">Полученный пакет</param>
  /// <param name="report">Получаемые данные</param>
  /// <returns>Успешно ли разобран пакет</returns>
  public static bool ApplyReceivedData(byte[] buffer, DeviceReport report)
  {
    string title;
    // Six bytes is the minimum frame: four header bytes and two trailing bytes around an empty
    // payload.
    if (buffer.Length < 6)
    {
      Logger.Write(string.Format(StringTable.Get(1570236997),
        buffer.Length));
      return false;
    }

    // The frame must begin with the start byte and the data-command byte and end with the
    // frame-end byte. Anything else is logged as an error and rejected.
    if (buffer[0] == ByteConstants.FrameStart() && buffer[1] == ByteConstants.DataCommand() &&
      buffer[buffer.Length - 1] == ByteConstants.FrameEnd())
    {
      byte[] data;
      OptionsBase options;

      // The word at offset 2 is the payload length, counted from offset 4. The whole frame is that
      // length plus 6, so a 44-byte payload arrives as a 50-byte frame.
      int payloadLength = ByteReader.ReadWord(buffer, 2);
      // Посчитать длину
      if (buffer.Length == payloadLength + 6)
      {
        // Нет обработки
        if (payloadLength == 0)
        {
          // An empty payload is accepted and applies nothing.
          return true;
        }
        // The word at offset 6 is the record count. The payload holds the option byte at offset 4,
        // one more byte at 5, this count, and then count records of equal size from offset 8.
        int count = ByteReader.ReadWord(buffer, 6);
        if (count == 0)
        {
          return true;
        }
        // The payload after its 4-byte header must split evenly into count records, or the frame
        // is rejected.
        if ((payloadLength - 4) % count != 0)
        {
          return false;
        }

        options = report.GetMetadata().GetOptions();
        // buffer[4] selects the section, and that one option applies to every record in the frame.
        OptionType option = (OptionType)buffer[4];
        Logger.Write(StringTable.Get(1570237035) + option.ToString());

        // Рассчитать размер отдельного объекта
        int recordLength = (payloadLength - 4) / count;
        // Worked example: payload 44 and count 4 give (44 − 4) / 4 = 10 bytes per record, copied
        // from offsets 8, 18, 28 and 38. This one array is refilled for each record, so a
        // translator that kept the array itself rather than its contents would see later records.
        data = new byte[recordLength];

        for (int recordIndex = 0; recordIndex < count; recordIndex++)
        {
          // Получить область данных отдельного объекта
          Array.Copy(buffer, recordIndex * recordLength + 8, data, 0, recordLength);

          // Определить объект данных
          switch (option)
          {
            // These options, and any option not listed, are accepted without changing the report,
            // and processing moves on to the next record.
            case OptionType.Password:
              break;
            case OptionType.RemotoControl:
              break;
            case OptionType.OptionSettings:
              break;
            case OptionType.Network:
              break;
            case OptionType.USBSwitch:
              break;
            case OptionType.SelpKey:
              break;
            default: break;
            case OptionType.IdentityInfo:
              // The title is read from the first 16 bytes after the header in buffer rather than
              // from data. The method returns after the first record, so any further records in
              // the frame are not applied.
              byte[] titleBytes = new byte[16];
              Array.Copy(buffer, 8, titleBytes, 0, 16);
              title = ByteReader.ReadString(titleBytes);
              // A title that fails TextValidator is stored as an empty string.
              if (!TextValidator.IsValid(title))
              {
                title = string.Empty;
              }
              report.GetMetadata().SetTitle(title);
              return true;
            case OptionType.GeneralSettings:
              // Each remaining section passes the current record to a Translator routine, together
              // with this radio's option code and the matching part of the report. A false result
              // stops parsing, and records applied before it stay in the report.
              if (!Translator.DispatchTimedConfigField(options.GetGeneralSettingsCode(), data, report.GetGeneralSettings()))
              {
                return false;
              }
              break;
            case OptionType.ButtonSettings:
              if (!Translator.DispatchChannelTableField(options.GetButtonSettingsCode(), data, report.GetButtonSettings()))
              {
                return false;
              }
              break;
            case OptionType.ShortMessage:
              if (!Translator.DispatchLabelTableField(options.GetShortMessageCode(), data, report.GetShortMessages()))
              {
                return false;
              }
              break;
            case OptionType.EncryptSettings:
              if (!Translator.DispatchSwitchField(options.GetEncryptSettingsCode(), data, report.GetEncryptSettings()))
              {
                return false;
              }
              break;
            case OptionType.EncryptBase:
              if (!Translator.DispatchKeyTableField(options.GetEncryptBaseCode(), data, report.GetEncryptBaseKeys()))
              {
                return false;
              }
              break;
            case OptionType.EncryptARC:
              if (!Translator.DispatchKeyTableField(options.GetEncryptArcCode(), data, report.GetEncryptArcKeys()))
              {
                return false;
              }
              break;
            case OptionType.EncryptAES:
              if (!Translator.DispatchKeyTableField(options.GetEncryptAesCode(), data, report.GetEncryptAesKeys()))
              {
                return false;
              }
              break;
            case OptionType.MenuSettings:
              if (!Translator.DispatchFlagBlockField(options.GetMenuSettingsCode(), data, report.GetMenuSettings()))
              {
                return false;
              }
              break;
            case OptionType.GPSSettings:
              if (!Translator.DispatchNetworkField(options.GetGpsSettingsCode(), data, report.GetGpsSettings()))
              {
                return false;
              }
              break;
            case OptionType.SignalingSystem:
              if (!Translator.DispatchModuleRegistryField(options.GetSignalingSystemCode(), data, report.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.MDC:
              // MDC and digital red alert records land in the same signaling-system object as the
              // signaling record itself.
              if (!Translator.DispatchModuleSlotField(options.GetMdcCode(), data, report.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.DigitalRedAlert:
              if (!Translator.DispatchModuleGroupField(options.GetDigitalRedAlertCode(), data, report.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.AnalogAddress:
              // Analog and digital address records share the address book and are told apart by
              // the SignalTypes value passed along.
              if (!Translator.DispatchSignalRegistryField(options.GetAnalogAddressCode(), data, BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog, report.GetAddressBook()))
              {
                return false;
              }
              break;
            case OptionType.DigitalAddress:
              if (!Translator.DispatchSignalRegistryField(options.GetDigitalAddressCode(), data, BFDX.DP015P2.BaseClass.Datas.SignalTypes.Digital, report.GetAddressBook()))
              {
                return false;
              }
              break;
            case OptionType.RxGroup:
              if (!Translator.DispatchGroupTableField(options.GetRxGroupCode(), data, report.GetRxGroups()))
              {
                return false;
              }
              break;
            case OptionType.Zone:
              // Zone and channel records both go into the zones collection, through different
              // Translator routines.
              if (!Translator.DispatchSignalTableField(options.GetZoneCode(), data, report.GetZones()))
              {
                return false;
              }
              break;
            case OptionType.Channel:
              if (!Translator.DispatchSignalTableByKind(options.GetChannelCode(), data, report.GetZones()))
              {
                return false;
              }
              break;
            case OptionType.ScanSettings:
              if (!Translator.DispatchLevelSettingField(options.GetScanSettingsCode(), data, report.GetScanSettings()))
              {
                return false;
              }
              break;
            case OptionType.Scan:
              if (!Translator.DispatchZoneTableField(options.GetScanCode(), data, report.GetScanList()))
              {
                return false;
              }
              break;
            case OptionType.RoamSettings:
              if (Translator.DispatchCounterField(options.GetRoamSettingsCode(), data, report.GetRoamSettings()))
              {
                return true;
              }
              Logger.WriteError(StringTable.Get(1570237076));
              return false;
            case OptionType.Roam:
              if (!Translator.DispatchPresetField(options.GetRoamCode(), data, report.GetRoamList()))
              {
                Logger.WriteError(StringTable.Get(1570237069));
                return false;
              }
              break;
            case OptionType.TwoToneSystem:
              if (!Translator.DispatchRateTableField(options.GetTwoToneSystemCode(), data, report.GetTwoToneSystem()))
              {
                Logger.WriteError(StringTable.Get(1570237092));
                return false;
              }
              break;
            case OptionType.TwoToneContact:
              if (!Translator.DispatchTimerField(options.GetTwoToneContactCode(), data, report.GetTwoToneContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237149));
                return false;
              }
              break;
            case OptionType.TwoToneProperty:
              if (!Translator.DispatchMixerField(options.GetTwoTonePropertyCode(), data, report.GetTwoToneProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237176));
                return false;
              }
              break;
            case OptionType.FiveToneSignal:
              if (!Translator.DispatchRouteField(options.GetFiveToneSignalCode(), data, report.GetFiveToneSignal()))
              {
                Logger.WriteError(StringTable.Get(1570237713));
                return false;
              }
              break;
            case OptionType.FiveToneSequence:
              if (!Translator.DispatchProfileField(options.GetFiveToneSequenceCode(), data, report.GetFiveToneSequences()))
              {
                Logger.WriteError(StringTable.Get(1570237746));
                return false;
              }
              break;
            case OptionType.FiveToneEncode:
              if (!Translator.DispatchAlarmField(options.GetFiveToneEncodeCode(), data, report.GetFiveToneEncodes()))
              {
                Logger.WriteError(StringTable.Get(1570237739));
                return false;
              }
              break;
            case OptionType.FiveToneDecode:
              if (!Translator.DispatchSceneField(options.GetFiveToneDecodeCode(), data, report.GetFiveToneDecodes()))
              {
                Logger.WriteError(StringTable.Get(1570237764));
                return false;
              }
              break;
            case OptionType.FiveToneAutoReply:
              if (!Translator.DispatchCurveField(options.GetFiveToneAutoReplyCode(), data, report.GetFiveToneAutoReplies()))
              {
                Logger.WriteError(StringTable.Get(1570237793));
                return false;
              }
              break;
            case OptionType.FiveToneSystem:
              if (!Translator.DispatchLevelCurveField(options.GetFiveToneSystemCode(), data, report.GetFiveToneSystems()))
              {
                Logger.WriteError(StringTable.Get(1570237826));
                return false;
              }
              break;
            case OptionType.FiveToneContact:
              if (!Translator.DispatchLabelField(options.GetFiveToneContactCode(), data, report.GetFiveToneContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237883));
                return false;
              }
              break;
            case OptionType.FiveToneProperty:
              if (!Translator.DispatchEventField(options.GetFiveTonePropertyCode(), data, report.GetFiveToneProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237910));
                return false;
              }
              break;
            case OptionType.DtmfSignal:
              if (!Translator.DispatchMapField(options.GetDtmfSignalCode(), data, report.GetDtmfSignal()))
              {
                Logger.WriteError(StringTable.Get(1570237903));
                return false;
              }
              break;
            case OptionType.DtmfEncode:
              if (!Translator.DispatchEnergyField(options.GetDtmfEncodeCode(), data, report.GetDtmfEncodes()))
              {
                Logger.WriteError(StringTable.Get(1570237932));
                return false;
              }
              break;
            case OptionType.DtmfDecode:
              if (!Translator.DispatchWindowField(options.GetDtmfDecodeCode(), data, report.GetDtmfDecodes()))
              {
                Logger.WriteError(StringTable.Get(1570237453));
                return false;
              }
              break;
            case OptionType.DtmfAutoReply:
              if (!Translator.DispatchPointField(options.GetDtmfAutoReplyCode(), data, report.GetDtmfAutoReplies()))
              {
                Logger.WriteError(StringTable.Get(1570237522));
                return false;
              }
              break;
            case OptionType.DtmfSystem:
              if (!Translator.DispatchZoneField(options.GetDtmfSystemCode(), data, report.GetDtmfSystems()))
              {
                Logger.WriteError(StringTable.Get(1570237555));
                return false;
              }
              break;
            case OptionType.DtmfContact:
              if (!Translator.DispatchMessageField(options.GetDtmfContactCode(), data, report.GetDtmfContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237548));
                return false;
              }
              break;
            case OptionType.DtmfProperty:
              if (!Translator.DispatchHistoryField(options.GetDtmfPropertyCode(), data, report.GetDtmfProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237583));
                return false;
              }
              break;
            case OptionType.Phone:
              if (!Translator.DispatchDeviceNameField(options.GetPhoneCode(), data, report.GetPhoneBook()))
              {
                return false;
              }
              break;
            case OptionType.Config:
              // Each extended-settings record targets one property of
              // report.GetExtendedSettings().
              if (!Translator.DispatchFirmwareField(options.GetConfigCode(), data, report.GetExtendedSettings().UserConfig))
              {
                return false;
              }
              break;
            case OptionType.RemoteShut:
              if (!Translator.DispatchBitField(options.GetRemoteShutCode(), data, report.GetExtendedSettings().RemoteShutdown))
              {
                return false;
              }
              break;
            case OptionType.EmergencyAlert:
              if (!Translator.DispatchCallField(options.GetEmergencyAlertCode(), data, report.GetExtendedSettings().EmergencyAlert))
              {
                return false;
              }
              break;
            case OptionType.AutoPosMonitor:
              if (!Translator.DispatchDelayField(options.GetAutoPosMonitorCode(), data, report.GetExtendedSettings().AutoPositionMonitor))
              {
                return false;
              }
              break;
            case OptionType.AreaMonitor:
              if (!Translator.DispatchBlockField(options.GetAreaMonitorCode(), data, report.GetExtendedSettings().AreaMonitor))
              {
                return false;
              }
              break;
            case OptionType.SentryMonitor:
              if (!Translator.DispatchFlagField(options.GetSentryMonitorCode(), data, report.GetExtendedSettings().SentryMonitor))
              {
                return false;
              }
              break;
            case OptionType.MoveMonitor:
              if (!Translator.DispatchNvField(options.GetMoveMonitorCode(), data, report.GetExtendedSettings().MoveMonitor))
              {
                return false;
              }
              break;
            case OptionType.Patrol:
              if (!Translator.DispatchTextField(options.GetPatrolCode(), data, report.GetExtendedSettings().Patrol))
              {
                return false;
              }
              break;
            case OptionType.RFID:
              if (!Translator.DispatchIpField(options.GetRfidCode(), data, report.GetExtendedSettings().Rfid))
              {
                return false;
              }
              break;
            case OptionType.VirtualCluster:
              if (!Translator.DispatchSerialField(options.GetVirtualClusterCode(), data, report.GetVirtualCluster()))
              {
                Logger.WriteError(StringTable.Get(1570237069));
                return false;
              }
              break;
          }
        }
        // Reached after every record has been applied or skipped.
        Logger.Write(StringTable.Get(1570237608));
        return true;
      }
      // A length word that does not match the frame size is logged with the actual byte count and
      // rejected.
      Logger.Write(string.Format(StringTable.Get(1570237634),
        buffer.Length));
      return false;
    }
    Logger.WriteError(StringTable.Get(1570237668));
    return false;
  }

  /// <summary>Отправить общие настройки</summary>
  private static bool SendSettings(AppContext context, DefaultsBase item, BFDX.IO.USB.ProUSB device)
  {
    // General settings go as one packet. The record is encoded with this radio's option code and
    // framed with the option type and code, then SendPacket adds the write command, encrypts the
    // frame and waits for the acknowledge.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetGeneralSettingsCode(), item, true);
    byte[] section = FrameBuilder.Build(OptionType.GeneralSettings, context.GetOptions().GetGeneralSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить настройки кнопок</summary>
  private static bool SendSettings(AppContext context, EntityBase item, BFDX.IO.USB.ProUSB device)
  {
    // Button settings encoding also receives the whole context.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetButtonSettingsCode(), item, context);
    byte[] section = FrameBuilder.Build(OptionType.ButtonSettings, context.GetOptions().GetButtonSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить короткие сообщения</summary>
  private static bool SendSettings(AppContext context, LabelTable container, BFDX.IO.USB.ProUSB device)
  {
    byte[] section;

    // Only non-empty messages are sent, one packet each, in the order FindLabelsNotEmpty returns
    // them.
    List<TextRecord> items = container.FindLabelsNotEmpty();
    if (items.Count > 0)
    {
      foreach (TextRecord item in items)
      {
        byte[] raw = PacketEncoder.Encode(context.GetOptions().GetShortMessageCode(), item);
        section = FrameBuilder.Build(OptionType.ShortMessage, context.GetOptions().GetShortMessageCode(), raw);
        if (!SendPacket(section, device))
        {
          return false;
        }
      }
    }
    else
    {
      // With no messages at all, an empty short-message frame is still sent, so the section still
      // appears in the write stream.
      section = FrameBuilder.Build(OptionType.ShortMessage);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }

    return true;
  }

  /// <summary>Отправить настройки меню</summary>
  private static bool SendSettings(AppContext context, FlagBlock item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetMenuSettingsCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.MenuSettings, context.GetOptions().GetMenuSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить настройки GPS</summary>
  private static bool SendSettings(AppContext context, NetworkSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetGpsSettingsCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.GPSSettings, context.GetOptions().GetGpsSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить систему сигнализации вместе с MDC и цифровой тревогой</summary>
  private static bool SendSettings(AppContext context, KeyValueRule item, BFDX.IO.USB.ProUSB device)
  {
    // The signaling-system record is sent first. Its MDC folders and digital red alert groups
    // follow only if that first packet was acknowledged.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetSignalingSystemCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.SignalingSystem, context.GetOptions().GetSignalingSystemCode(), record);
    if (SendPacket(section, device))
    {
      // Each MDC folder becomes its own packet, sent only when the document model supports MDC.
      if (context.GetFactory().CreateDocument().SupportsMdc())
      {
        List<Folder> items = item.Folders.GetItems();
        foreach (Folder value in items)
        {
          record = PacketEncoder.Encode(context.GetOptions().GetMdcCode(), value);
          section = FrameBuilder.Build(OptionType.MDC, context.GetOptions().GetMdcCode(), record);
          if (!SendPacket(section, device))
          {
            return false;
          }
        }
      }
      {
        // This block runs whether or not MDC was supported. Red alert groups are sent only when
        // that feature is supported, and true is returned once the signaling packet and every
        // packet sent after it were acknowledged.
        if (context.GetFactory().CreateDocument().SupportsDigitalRedAlert())
        {
          List<GroupItem> items0 = item.Groups.GetItems();
          foreach (GroupItem value in items0)
          {
            record = PacketEncoder.Encode(context.GetOptions().GetDigitalRedAlertCode(), value);
            section = FrameBuilder.Build(OptionType.DigitalRedAlert, context.GetOptions().GetDigitalRedAlertCode(), record);
            if (!SendPacket(section, device))
            {
              return false;
            }
          }
        }
        return true;
      }
    }
    return false;
  }

  /// <summary>Отправить цифровые адреса</summary>
  private static bool SendSettings(AppContext context, ChannelCollection item, BFDX.IO.USB.ProUSB device)
  {
    // Only digital addresses are sent, one packet per entry from GetAllChannels, and only when the
    // model supports them. Otherwise nothing is sent and the method returns true.
    if (context.GetFactory().CreateDocument().SupportsDigitalAddress())
    {
      byte[] record;
      byte[] section;
      List<CallItem> items = item.GetAllChannels();
      foreach (CallItem target in items)
      {
        record = PacketEncoder.Encode(context.GetOptions().GetDigitalAddressCode(), target);
        section = FrameBuilder.Build(OptionType.DigitalAddress, context.GetOptions().GetDigitalAddressCode(), record);
        if (!SendPacket(section, device))
        {
          return false;
        }
      }
    }
    return true;
  }

  /// <summary>Отправить группы приёма</summary>
  private static bool SendSettings(AppContext context, GroupTable item, BFDX.IO.USB.ProUSB device, byte code)
  {
    // The option code comes from the caller, which is the radio's own code in WriteFullConfig,
    // rather than from context.GetOptions().
    foreach (Channel value in item.GetItems())
    {
      byte[] record = PacketEncoder.Encode(code, value);
      byte[] section = FrameBuilder.Build(OptionType.RxGroup, code, record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить зоны и их каналы</summary>
  private static bool SendSettings(AppContext context, RuleChain item, BFDX.IO.USB.ProUSB device, byte code)
  {
    byte[] record = default(byte[]);

    // All zone packets are sent first. A second pass then sends each zone's defined channels, in
    // the same zone order.
    foreach (Device value0 in item)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetZoneCode(), value0,
        context);
      byte[] section = FrameBuilder.Build(OptionType.Zone,
        context.GetOptions().GetZoneCode(), record);

      if (!SendPacket(section, device))
      {
        // A failed zone packet is logged, while a failed channel packet below returns false
        // without a log entry.
        Logger.Write(StringTable.Get(1570238211));
        return false;
      }
    }

    foreach (Device value in item)
    {
      foreach (Defaults info in value.DefinedSignals())
      {
        // Channel records get the UsesExtendedChannels() flag when radio settings exist, and false
        // when they do not.
        if (context.GetRegistrar().GetRadioSettings() != null)
        {
          record = PacketEncoder.Encode(code, info, context.GetRegistrar().GetRadioSettings().UsesExtendedChannels());
        }
        else
        {
          record = PacketEncoder.Encode(code, info, false);
        }

        // Channels are framed with the code passed in, not with
        // context.GetOptions().GetChannelCode().
        byte[] section = FrameBuilder.Build(OptionType.Channel, code, record);

        if (!SendPacket(section, device))
        {
          return false;
        }
      }
    }
    return true;
  }

  /// <summary>Отправить настройки сканирования</summary>
  private static bool SendSettings(AppContext context, ConnectionSettings item, BFDX.IO.USB.ProUSB device)
  {
    // Scan settings go as a single packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetScanSettingsCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.ScanSettings, context.GetOptions().GetScanSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить списки сканирования</summary>
  private static bool SendSettings(AppContext context, RangeRule item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // Each scan list is a separate packet. An empty collection sends nothing and returns true, and
    // the first unacknowledged packet stops the loop.
    List<ChannelItem> items = item.GetItems();
    foreach (ChannelItem target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetScanCode(), target);
      section = FrameBuilder.Build(OptionType.Scan, context.GetOptions().GetScanCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки роуминга</summary>
  private static bool SendSettings(AppContext context, RetryPolicy item, BFDX.IO.USB.ProUSB device)
  {
    // Roam settings form one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetRoamSettingsCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.RoamSettings, context.GetOptions().GetRoamSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить списки роуминга</summary>
  private static bool SendSettings(AppContext context, ChannelEntryList item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per roam entry; the first unacknowledged packet stops the loop.
    List<Alarm> items = item.ToList();
    foreach (Alarm target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetRoamCode(), target);
      section = FrameBuilder.Build(OptionType.Roam, context.GetOptions().GetRoamCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext context, RateTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // Two-tone systems use the same per-item pattern: encode each item with the section code,
    // frame it, send it, and stop at the first failure.
    List<ProductRecord2> items = item.GetItems();
    foreach (ProductRecord2 target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetTwoToneSystemCode(), target);
      section = FrameBuilder.Build(OptionType.TwoToneSystem, context.GetOptions().GetTwoToneSystemCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext context, TimerTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // Uses the same per-item pattern for two-tone contacts.
    List<Counter> items = item.GetItems();
    foreach (Counter target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetTwoToneContactCode(), target);
      section = FrameBuilder.Build(OptionType.TwoToneContact, context.GetOptions().GetTwoToneContactCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext context, MixerTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // Uses the same per-item pattern for two-tone properties.
    List<Actuator> items = item.GetItems();
    foreach (Actuator target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetTwoTonePropertyCode(), target);
      section = FrameBuilder.Build(OptionType.TwoToneProperty, context.GetOptions().GetTwoTonePropertyCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить параметры пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, Meter item, BFDX.IO.USB.ProUSB device)
  {
    // The five-tone signal parameters go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetFiveToneSignalCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.FiveToneSignal, context.GetOptions().GetFiveToneSignalCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить последовательности пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, ProfileTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone sequence.
    List<Controller> items = item.GetItems();
    foreach (Controller target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneSequenceCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneSequence, context.GetOptions().GetFiveToneSequenceCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить кодировщики пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, AlarmTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone encoder entry.
    List<NamedItem> items = item.GetItems();
    foreach (NamedItem target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneEncodeCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneEncode, context.GetOptions().GetFiveToneEncodeCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить декодеры пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, SceneTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone decoder entry.
    List<ItemModel> items = item.GetItems();
    foreach (ItemModel target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneDecodeCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneDecode, context.GetOptions().GetFiveToneDecodeCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить автоответы пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, CurveTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone auto-reply entry.
    List<Ledger> items = item.GetItems();
    foreach (Ledger target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneAutoReplyCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneAutoReply, context.GetOptions().GetFiveToneAutoReplyCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, LevelCurveTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone system.
    List<ProductRecord> items = item.GetItems();
    foreach (ProductRecord target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneSystemCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneSystem, context.GetOptions().GetFiveToneSystemCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, LabelSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone contact.
    List<Account> items = item.GetItems();
    foreach (Account target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveToneContactCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneContact, context.GetOptions().GetFiveToneContactCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext context, EventTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per five-tone property entry.
    List<Motor> items = item.GetItems();
    foreach (Motor target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetFiveTonePropertyCode(), target);
      section = FrameBuilder.Build(OptionType.FiveToneProperty, context.GetOptions().GetFiveTonePropertyCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить параметры DTMF</summary>
  private static bool SendSettings(AppContext context, MapTable item, BFDX.IO.USB.ProUSB device)
  {
    // The DTMF signal parameters go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetDtmfSignalCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.DtmfSignal, context.GetOptions().GetDtmfSignalCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить кодировщики DTMF</summary>
  private static bool SendSettings(AppContext context, EnergyTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF encoder entry.
    List<Fan> items = item.GetItems();
    foreach (Fan target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfEncodeCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfEncode, context.GetOptions().GetDtmfEncodeCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить декодеры DTMF</summary>
  private static bool SendSettings(AppContext context, WindowTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF decoder entry.
    List<Heater> items = item.GetItems();
    foreach (Heater target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfDecodeCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfDecode, context.GetOptions().GetDtmfDecodeCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить автоответы DTMF</summary>
  private static bool SendSettings(AppContext context, PointTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF auto-reply entry.
    List<ConfigEntry> items = item.GetItems();
    foreach (ConfigEntry target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfAutoReplyCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfAutoReply, context.GetOptions().GetDtmfAutoReplyCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы DTMF</summary>
  private static bool SendSettings(AppContext context, ZoneSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF system.
    List<Camera> items = item.GetItems();
    foreach (Camera target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfSystemCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfSystem, context.GetOptions().GetDtmfSystemCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты DTMF</summary>
  private static bool SendSettings(AppContext context, MessageTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF contact.
    List<Probe> items = item.GetItems();
    foreach (Probe target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfContactCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfContact, context.GetOptions().GetDtmfContactCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства DTMF</summary>
  private static bool SendSettings(AppContext context, HistoryTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record;
    byte[] section;
    // One packet per DTMF property entry.
    List<Relay2> items = item.GetItems();
    foreach (Relay2 target in items)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetDtmfPropertyCode(), target);
      section = FrameBuilder.Build(OptionType.DtmfProperty, context.GetOptions().GetDtmfPropertyCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить телефонную книгу</summary>
  private static bool SendSettings(AppContext context, DeviceNameTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record = default(byte[]);

    // One packet per phone-book entry; an empty book sends nothing and returns true.
    foreach (Zone value in item)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetPhoneCode(), value);
      byte[] section = FrameBuilder.Build(OptionType.Phone, context.GetOptions().GetPhoneCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить пользовательскую конфигурацию</summary>
  private static bool SendSettings(AppContext context, TimeoutSettings item, BFDX.IO.USB.ProUSB device)
  {
    // The user configuration goes as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetConfigCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.Config, context.GetOptions().GetConfigCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки дистанционного отключения</summary>
  private static bool SendSettings(AppContext context, BitTable item, BFDX.IO.USB.ProUSB device)
  {
    // Remote shutdown settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetRemoteShutCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.RemoteShut, context.GetOptions().GetRemoteShutCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки экстренного оповещения</summary>
  private static bool SendSettings(AppContext context, CallTable item, BFDX.IO.USB.ProUSB device)
  {
    // Emergency alert settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetEmergencyAlertCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.EmergencyAlert, context.GetOptions().GetEmergencyAlertCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки автоматического контроля позиции</summary>
  private static bool SendSettings(AppContext context, Converter item, BFDX.IO.USB.ProUSB device)
  {
    // Automatic position monitoring settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetAutoPosMonitorCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.AutoPosMonitor, context.GetOptions().GetAutoPosMonitorCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить список областей мониторинга</summary>
  private static bool SendSettings(AppContext context, BlockTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record = default(byte[]);
    // One packet per monitored area.
    foreach (BlockEntry value in item)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetAreaMonitorCode(), value);
      byte[] section = FrameBuilder.Build(OptionType.AreaMonitor, context.GetOptions().GetAreaMonitorCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки постового мониторинга</summary>
  private static bool SendSettings(AppContext context, ChannelDefaults item, BFDX.IO.USB.ProUSB device)
  {
    // Sentry monitoring settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetSentryMonitorCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.SentryMonitor, context.GetOptions().GetSentryMonitorCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки мониторинга движения</summary>
  private static bool SendSettings(AppContext context, SettingsStore item, BFDX.IO.USB.ProUSB device)
  {
    // Movement monitoring settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetMoveMonitorCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.MoveMonitor, context.GetOptions().GetMoveMonitorCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить точки патрулирования</summary>
  private static bool SendSettings(AppContext context, Logger2 item, BFDX.IO.USB.ProUSB device)
  {
    byte[] record = default(byte[]);

    // One packet per patrol point.
    foreach (TextEntry value in item)
    {
      record = PacketEncoder.Encode(context.GetOptions().GetPatrolCode(), value);
      byte[] section = FrameBuilder.Build(OptionType.Patrol, context.GetOptions().GetPatrolCode(), record);
      if (!SendPacket(section, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки RFID</summary>
  private static bool SendSettings(AppContext context, PacketConfig item, BFDX.IO.USB.ProUSB device)
  {
    // RFID settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetRfidCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.RFID, context.GetOptions().GetRfidCode(), record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки шифрования</summary>
  /// <param name="context">Контекст приложения</param>
  /// <param name="encryptSettings">Настройки шифрования</param>
  /// <param name="device">Экземпляр USB</param>
  private static bool SendSettings(AppContext context, SwitchSettings encryptSettings, BFDX.IO.USB.ProUSB device)
  {
    // Encryption settings go as one packet, ahead of any key tables in WriteFullConfig.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetEncryptSettingsCode(), encryptSettings);
    byte[] section = FrameBuilder.Build(OptionType.EncryptSettings, context.GetOptions().GetEncryptSettingsCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить ключи шифрования</summary>
  /// <param name="context">Контекст приложения</param>
  /// <param name="encryption">Таблица ключей</param>
  /// <param name="option">Вид отправляемых данных</param>
  /// <param name="code">Код раздела</param>
  /// <param name="device">Экземпляр USB</param>
  private static bool SendKeys(AppContext context, KeyTable encryption, OptionType option, byte code, BFDX.IO.USB.ProUSB device)
  {
    int i = 0;
    // Each key is its own packet, encoded with the table's key length and framed with the option
    // type and code the caller supplies, so this one method serves the base, ARC and AES tables.
    foreach (KeyItem value in encryption)
    {
      byte[] record = PacketEncoder.Encode(code, value, encryption.KeyLength());
      byte[] section = FrameBuilder.Build(option, code, record);
      if (!SendPacket(section, device))
      {
        return false;
      }
      i++;
    }
    return true;
  }

  /// <summary>Отправить настройки виртуального кластера</summary>
  private static bool SendSettings(AppContext context, BoundedIntList item, BFDX.IO.USB.ProUSB device)
  {
    // Virtual cluster settings go as one packet.
    byte[] record = PacketEncoder.Encode(context.GetOptions().GetVirtualClusterCode(), item);
    byte[] section = FrameBuilder.Build(OptionType.VirtualCluster, context.GetOptions().GetVirtualClusterCode(), record);
    return SendPacket(section, device);
  }

  /// <summary>Отправить настройки переключателя USB</summary>
  /// <param name="group">Настройки переключателя</param>
  /// <param name="device">USB экземпляр</param>
  private static bool SendUsbSwitch(Noop group, BFDX.IO.USB.ProUSB device)
  {
    // The USB switch frame always uses code 0x00 and does not depend on the context options.
    byte[] record = PacketEncoder.Encode(group);
    byte[] section = FrameBuilder.Build(OptionType.USBSwitch, (byte)0x00, record);
    if (!SendPacket(section, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить код доступа</summary>
  /// <param name="password">Код доступа</param>
  /// <param name="device">USB экземпляр</param>
  private static bool SendPassword(string password, BFDX.IO.USB.ProUSB device)
  {
    byte[] codes, buffer;
    try
    {
      // The password frame uses code 0x00 and is wrapped with the write command directly, not
      // through SendPacket.
      codes = PacketEncoder.EncodePassword(password);
      buffer = FrameBuilder.Build(OptionType.Password, (byte)0x00, codes);
      buffer = FrameBuilder.Build(ByteConstants.WriteCommand(), buffer);
      if (Write(device, buffer, true))
      {
        // A half-second pause comes before the acknowledge is read, which the other section sends
        // do not have.
        System.Threading.Thread.Sleep(500);
        if (ReadAck(device))
        {
          return true;
        }
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Отправить пакет данных и дождаться подтверждения</summary>
  /// <param name="data">Данные, которые будут отправлены</param>
  /// <param name="device">USB экземпляр</param>
  private static bool SendPacket(byte[] data, BFDX.IO.USB.ProUSB device)
  {
    byte[] buffer;

    try
    {
      // A null section returns false without sending anything.
      if (data != null)
      {
        // Every section is wrapped in the write-command frame and then encrypted as a whole.
        buffer = FrameBuilder.Build(ByteConstants.WriteCommand(), data);

        // Отправить
        if (Write(device, buffer, true))
        {
          // Проверить
          if (ReadAck(device))
          {
            return true;
          }
        }
      }
    }
    catch
    {
    }
    return false;
  }

  /// <summary>Записать все разделы настроек в устройство</summary>
  /// <param name="form">Форма</param>
  /// <param name="context">Контекст приложения</param>
  /// <param name="radioOptions">Параметры разделов</param>
  /// <param name="radioFactory">Описание возможностей устройства</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <param name="skipSections">Пропускать ли отправку разделов</param>
  /// <param name="useRadioFlags">Брать ли признаки шифрования из описания устройства</param>
  public static bool WriteFullConfig(System.Windows.Forms.Form form, AppContext context, OptionsBase radioOptions, ComponentFactory radioFactory, BFDX.IO.USB.ProUSB usb, bool skipSections, bool useRadioFlags)
  {
    bool sendEncryption, sendBaseKeys, sendArcKeys, sendAesKeys;
    // The Rx group and channel codes come from the radio's options, while every other section code
    // comes from context.GetOptions().
    byte rxGroupCode = radioOptions.GetRxGroupCode();
    byte channelCode = radioOptions.GetChannelCode();

    Logger.Write(StringTable.Get(1570238267));
    // General settings are sent even when skipSections is set; in that mode every later section,
    // including the password, is skipped, but the final end byte is still sent.
    if (SendSettings(context, context.GetRegistrar().GetGeneralSettings(), usb))
    {
      Logger.Succeed(false);
    }
    else
    {
      // The first failure logs, returns false, and leaves the session without an
      // end-of-transmission byte.
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238298));
    // With skipSections set, the || short-circuits so nothing is sent, and Logger.Succeed receives
    // true.
    if (skipSections || SendSettings(context, context.GetRegistrar().GetButtonSettings(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238324));
    if (skipSections || SendSettings(context, context.GetRegistrar().GetShortMessages(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // The encryption flags come from the context's document model by default.
    sendEncryption = context.GetFactory().CreateDocument().SupportsEncryption();
    sendBaseKeys = context.GetFactory().CreateDocument().IsEnabled();
    sendArcKeys = context.GetFactory().CreatePageEntry().IsEnabled();
    sendAesKeys = context.GetFactory().CreateRecord().IsEnabled();

    // useRadioFlags replaces only these four flags with the radio factory's values. All later
    // feature checks still use the context factory.
    if (useRadioFlags)
    {
      sendEncryption = radioFactory.CreateDocument().SupportsEncryption();
      sendBaseKeys = radioFactory.CreateDocument().IsEnabled();
      sendArcKeys = radioFactory.CreatePageEntry().IsEnabled();
      sendAesKeys = radioFactory.CreateRecord().IsEnabled();
    }

    // Шифрование
    if (sendEncryption)
    {
      // Key tables are sent only inside the encryption branch, so with encryption off none of the
      // three tables goes out, whatever their own flags say.
      Logger.Write(StringTable.Get(1570238352));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetEncryptSettings(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }

      if (sendBaseKeys)
      {
        Logger.Write(StringTable.Get(1570238387));
        if (skipSections || SendKeys(context, context.GetRegistrar().GetEncryptBaseKeys(), OptionType.EncryptBase, context.GetOptions().GetEncryptBaseCode(), usb))
        {
          Logger.Succeed(skipSections);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }

      if (sendArcKeys)
      {
        Logger.Write(StringTable.Get(1570238416));
        if (skipSections || SendKeys(context, context.GetRegistrar().GetEncryptArcKeys(), OptionType.EncryptARC, context.GetOptions().GetEncryptArcCode(), usb))
        {
          Logger.Succeed(skipSections);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }

      if (sendAesKeys)
      {
        Logger.Write(StringTable.Get(1570238452));
        if (skipSections || SendKeys(context, context.GetRegistrar().GetEncryptAesKeys(), OptionType.EncryptAES, context.GetOptions().GetEncryptAesCode(), usb))
        {
          Logger.Succeed(skipSections);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }
    }

    // From here on, each optional section is sent only when the context's document model supports
    // it. An unsupported section is skipped with no log entry.
    if (context.GetFactory().CreateDocument().SupportsGps())
    {
      Logger.Write(StringTable.Get(1570237976));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetGpsSettings(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsSignaling())
    {
      Logger.Write(StringTable.Get(1570238004));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetSignalingSystem(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    // Menu settings are always attempted.
    Logger.Write(StringTable.Get(1570237995));
    if (skipSections || SendSettings(context, context.GetRegistrar().GetMenuSettings(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238026));
    // The address-book overload checks digital-address support itself and sends nothing when it is
    // absent.
    if (skipSections || SendSettings(context, context.GetRegistrar().GetAddressBook(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238077));
    // Rx groups, and then zones with their channels, use the codes read from radioOptions at the
    // top.
    if (skipSections || SendSettings(context, context.GetRegistrar().GetRxGroups(), usb, rxGroupCode))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // The channel code is appended to the log text.
    Logger.Write(StringTable.Get(1570238100) + channelCode.ToString());
    if (skipSections || SendSettings(context, context.GetRegistrar().GetZones(), usb, channelCode))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238135));
    // Scan settings and scan lists are always attempted.
    if (skipSections || SendSettings(context, context.GetRegistrar().GetScanSettings(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238163));
    if (skipSections || SendSettings(context, context.GetRegistrar().GetScanList(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    if (context.GetFactory().CreateDocument().SupportsRoamSettings())
    {
      Logger.Write(StringTable.Get(1570238151));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetRoamSettings(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsRoam())
    {
      Logger.Write(StringTable.Get(1570234642));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetRoamList(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsTwoToneSystem())
    {
      Logger.Write(StringTable.Get(1570234685));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetTwoToneSystem(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsTwoToneContacts())
    {
      Logger.Write(StringTable.Get(1570234702));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetTwoToneContacts(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsTwoToneProperties())
    {
      Logger.Write(StringTable.Get(1570234777));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetTwoToneProperties(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneSignal())
    {
      Logger.Write(StringTable.Get(1570234798));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneSignal(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneSequence())
    {
      Logger.Write(StringTable.Get(1570234873));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneSequences(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneEncode())
    {
      Logger.Write(StringTable.Get(1570234380));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneEncodes(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneDecode())
    {
      Logger.Write(StringTable.Get(1570234463));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneDecodes(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneAutoReply())
    {
      Logger.Write(StringTable.Get(1570234478));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneAutoReplies(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneSystem())
    {
      Logger.Write(StringTable.Get(1570234531));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneSystems(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneContacts())
    {
      Logger.Write(StringTable.Get(1570234610));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneContacts(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsFiveToneProperties())
    {
      Logger.Write(StringTable.Get(1570235139));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetFiveToneProperties(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfSignal())
    {
      Logger.Write(StringTable.Get(1570235222));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfSignal(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfEncode())
    {
      Logger.Write(StringTable.Get(1570235257));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfEncodes(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfDecode())
    {
      Logger.Write(StringTable.Get(1570235264));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfDecodes(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfAutoReply())
    {
      Logger.Write(StringTable.Get(1570235307));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfAutoReplies(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfSystem())
    {
      Logger.Write(StringTable.Get(1570235380));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfSystems(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfContacts())
    {
      Logger.Write(StringTable.Get(1570234911));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfContacts(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsDtmfProperties())
    {
      Logger.Write(StringTable.Get(1570234916));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetDtmfProperties(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsPhoneBook())
    {
      Logger.Write(StringTable.Get(1570234995));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetPhoneBook(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsUserConfig())
    {
      Logger.Write(StringTable.Get(1570234988));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().UserConfig, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsRemoteShutdown())
    {
      Logger.Write(StringTable.Get(1570235023));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().RemoteShutdown, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsEmergencyAlert())
    {
      Logger.Write(StringTable.Get(1570235094));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().EmergencyAlert, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsAutoPositionMonitor())
    {
      Logger.Write(StringTable.Get(1570235107));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().AutoPositionMonitor, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsAreaMonitor())
    {
      Logger.Write(StringTable.Get(1570235698));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().AreaMonitor, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsSentryMonitor())
    {
      Logger.Write(StringTable.Get(1570235739));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().SentryMonitor, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsMoveMonitor())
    {
      Logger.Write(StringTable.Get(1570235748));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().MoveMonitor, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsPatrol())
    {
      Logger.Write(StringTable.Get(1570235789));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().Patrol, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsRfid())
    {
      Logger.Write(StringTable.Get(1570235820));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetExtendedSettings().Rfid, usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (context.GetFactory().CreateDocument().SupportsVirtualCluster())
    {
      Logger.Write(StringTable.Get(1570235851));
      if (skipSections || SendSettings(context, context.GetRegistrar().GetVirtualCluster(), usb))
      {
        Logger.Succeed(skipSections);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    // Отправить код доступа
    Logger.Write(StringTable.Get(1570235877));
    // The password is the last section. With no radio settings, the null-conditional passes null
    // to SendPassword.
    if (skipSections || SendPassword(context.GetRegistrar().GetRadioSettings()?.GetPassword(), usb))
    {
      Logger.Succeed(skipSections);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // Завершение передачи
    if (SendEndOfTransmission(usb))
    {
      // Success requires the end-of-transmission byte to be sent; Logger.Complete runs only after
      // that.
      Logger.Complete();
      return true;
    }
    // A failed end byte returns false with no log entry.
    return false;
  }

  /// <summary>Сравнить коды функций двух комплексов</summary>
  /// <param name="current">Комплекс 1</param>
  /// <param name="radio">Комплекс 2</param>
  /// <param name="alternateText">Выбор текста для функции переворота</param>
  /// <param name="skipRoamCheck">Пропускать ли проверку роуминга</param>
  /// <param name="msg">Информация о проблемах</param>
  /// <returns>Совместимы ли комплексы</returns>
  public static bool CompareRadioCodes(ServiceProfile current, ServiceProfile radio, bool alternateText, bool skipRoamCheck, out string msg)
  {
    msg = string.Empty;

    // Both codes become ASCII bytes and only the first two are used. A code shorter than two
    // characters makes the indexing below throw, and nothing here catches it.
    byte[] currentCode = System.Text.Encoding.ASCII.GetBytes(current.Code);
    byte[] radioCode = System.Text.Encoding.ASCII.GetBytes(radio.Code);
    Logger.Write(string.Format(StringTable.Get(1570235416),
      current.Code, radio.Code,
      currentCode[0], currentCode[1],
      radioCode[0], radioCode[1]));
    // Identical first two bytes mean the profiles match, and no function checks are made.
    if (currentCode[0] == radioCode[0] && currentCode[1] == radioCode[1])
    {
      return true;
    }

    // Не полностью совпадают
    // Основная функция проверки
    if (current.GPSFunction && !radio.GPSFunction)
    {
      // Functions are checked in a fixed order: GPS, record, upend, work-alone, roam. The first
      // one that current has and radio lacks sets msg and returns false.
      msg = string.Format(ResourceText.Get(5694), StringTable.Get(1570189533));
      return false;
    }
    if (current.RecordFunction && !radio.RecordFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1878));
      return false;
    }
    if (current.UpendFunction && !radio.UpendFunction)
    {
      // alternateText only chooses which resource text names the upend function.
      if (alternateText)
      {
        msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1943));
      }
      else
      {
        msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1903));
      }
      return false;
    }
    if (current.WorkAloneFunction && !radio.WorkAloneFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1898));
      return false;
    }
    // skipRoamCheck drops only the roam test here; DescribeMissingFunctions still lists roam.
    if (!skipRoamCheck && current.RoamFunction && !radio.RoamFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1328));
      return false;
    }

    // Детальная проверка
    if ((currentCode[0] & radioCode[0]) == radioCode[0] &&
      (currentCode[1] & radioCode[1]) == radioCode[1])
    {
      // This bitwise test checks that every bit set in radio's byte is also set in current's. With
      // current 0x37 and radio 0x33, 0x37 & 0x33 is 0x33 and passes; with radio 0x38, 0x37 & 0x38
      // is 0x30 and fails.
      return true;
    }
    // On failure, msg lists the functions radio has and current lacks, between two fixed resource
    // texts.
    msg = string.Format(StringTable.Get(1570235466),
      ResourceText.Get(5686),
      DescribeMissingFunctions(current, radio, alternateText),
      ResourceText.Get(5687)
      );
    return false;
  }

  /// <summary>Перечислить отсутствующие функции</summary>
  /// <param name="current">Комплекс 1</param>
  /// <param name="radio">Комплекс 2</param>
  /// <param name="alternateText">Выбор текста для функции переворота</param>
  /// <returns>Отличия информации о радиостанции</returns>
  private static string DescribeMissingFunctions(ServiceProfile current, ServiceProfile radio, bool alternateText)
  {
    // Collects each function that radio has and current lacks, each followed by the separator
    // text, in the order GPS, record, upend, work-alone, roam.
    string msg = string.Empty;

    if (radio.GPSFunction)
    {
      if (!current.GPSFunction)
      {
        msg += ResourceText.Get(4614) + StringTable.Get(1570235516);
      }
    }
    if (radio.RecordFunction && !current.RecordFunction)
    {
      msg += ResourceText.Get(4615) + StringTable.Get(1570235516);
    }
    if (radio.UpendFunction && !current.UpendFunction)
    {
      if (alternateText)
      {
        msg += ResourceText.Get(4623) + StringTable.Get(1570235516);
      }
      else
      {
        msg += ResourceText.Get(4616) + StringTable.Get(1570235516);
      }
    }
    if (radio.WorkAloneFunction && !current.WorkAloneFunction)
    {
      msg += ResourceText.Get(4617) + StringTable.Get(1570235516);
    }
    // Roam is listed here regardless of skipRoamCheck, which this method does not receive.
    if (radio.RoamFunction && !current.RoamFunction)
    {
      msg += ResourceText.Get(1328) + StringTable.Get(1570235516);
    }

    // Trailing '、' characters are trimmed from the joined text; an empty list gives an empty
    // string.
    return msg.TrimEnd(new char[] { '、' });
  }

  /// <summary>Записать настройки переключателя USB</summary>
  /// <param name="form">Форма</param>
  /// <param name="context">Контекст приложения</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  public static bool WriteConfigOnly(System.Windows.Forms.Form form, AppContext context, BFDX.IO.USB.ProUSB usb)
  {
    // Only the USB switch section is sent, with no password, and the session is then closed with
    // the end byte.
    Logger.Write(StringTable.Get(1570235493));
    // SendUsbSwitch takes no context options, and its frame code is fixed.
    if (SendUsbSwitch(context.GetRegistrar().GetUsbSwitch(), usb))
    {
      Logger.Succeed(false);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // Проверка успешности
    if (SendEndOfTransmission(usb))
    {
      Logger.Complete();
      // The success message appears only after the end byte has been sent.
      MessageBoxes.ShowMessage(form, ResourceText.Get(5684));
      return true;
    }
    return false;
  }

  /// <summary>Отправить данные обновления</summary>
  /// <param name="form">Форма</param>
  /// <param name="data">Отправляемые данные</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <param name="backGroundWorker">Фоновый процесс для отчёта о ходе</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool UploadData(System.Windows.Forms.Form form, byte[] data, BFDX.IO.USB.ProUSB usb, BackgroundWorker backGroundWorker)
  {
    // The first packet carries the total data length in 4 bytes. It is sent encrypted and must be
    // acknowledged before any data goes out.
    byte[] buffer = new byte[4];
    byte[] lengthBytes = ByteReader.GetBytes(data.Length);
    lengthBytes.CopyTo(buffer, 0);

    if (Write(usb, buffer, true) && ReadAck(usb))
    {
      // Начать отправку
      int position = 0;
      // Data goes out in chunks of at most 256 bytes, so 1000 bytes are sent as 256, 256, 256 and
      // 232. Empty data skips the loop and goes straight to the end byte.
      while (position < data.Length)
      {
        int count;
        // Приготовиться к отправке
        if (data.Length - position < 256)
        {
          count = data.Length - position;
        }
        else
        {
          count = 256;
        }

        // Each packet is count + 2 bytes: the 2-byte size word, then the chunk copied from
        // position.
        buffer = new byte[count + 2];
        lengthBytes = ByteReader.GetBytes((short)count);
        lengthBytes.CopyTo(buffer, 0);
        Array.Copy(data, position, buffer, 2, count);

        // Отправить
        if (Write(usb, buffer, true) && ReadAck(usb))
        {
          // Progress is the share already acknowledged: after the first 256 of 1000 bytes, 256 ×
          // 100 / 1000 gives 25.
          position += count;
          backGroundWorker.ReportProgress(position * 100 / data.Length);
        }
        else
        {
          // A failed chunk returns false at once, without sending the end byte.
          return false;
        }
      }

      // Завершение отправки обновления
      SendEndOfTransmission(usb);
      // The end-of-transmission byte is sent before this point, and the message and true follow
      // whatever that send returned.
      MessageBoxes.ShowMessage(form, ResourceText.Get(5632));
      return true;
    }
    return false;
  }

  /// <summary>Отправить прошивку блоками</summary>
  /// <param name="data">Отправляемые данные</param>
  /// <param name="firmwareVersion">Версия прошивки</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <param name="worker">Фоновый процесс для отчёта о ходе</param>
  /// <param name="baseOffset">Смещение в общем объёме</param>
  /// <param name="totalLength">Общий объём</param>
  /// <param name="stage1">Первый этап</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool UploadBlocks(byte[] data, int firmwareVersion, BFDX.IO.USB.ProUSB usb,
    BackgroundWorker worker, long baseOffset, long totalLength, bool stage1)
  {
    byte[] buffer;

    int totalStep;
    // Only the first chunk waits through the erase polling, and refreshErase is cleared before
    // that wait begins.
    bool refreshErase = true;

    // Рассчитать количество шагов
    totalStep = data.Length / 4096 * 30;

    // Количество ожиданий при очистке памяти
    int eraseWaits;
    // eraseWaits sets how long WaitForAck polls after the first chunk. It is 8 in stage 1;
    // otherwise it is totalStep / 1000 rounded up, plus one, where totalStep is 30 for each whole
    // 4096 bytes. For 100000 bytes totalStep is 24 × 30 = 720, which gives 0 + 1 + 1 = 2 waits, or
    // 3 polls about half a second apart.
    if (stage1)
    {
      eraseWaits = 8;
    }
    else
    {
      if (totalStep == 0)
      {
        // Data shorter than 4096 bytes gives totalStep 0 and a single wait, which is one poll.
        eraseWaits = 1;
      }
      else
      {
        eraseWaits = totalStep / 1000;
        if (totalStep % 1000 != 0)
        {
          eraseWaits++;
        }
        eraseWaits++;
      }
    }

    // Отправить размер
    buffer = new byte[4];
    byte[] lengthBytes = ByteReader.GetBytes(data.Length);
    lengthBytes.CopyTo(buffer, 0);
    // The 4-byte total length goes first, encrypted.
    bool succeed = Write(usb, buffer, true);

    if (succeed && ReadAck(usb))
    {
      // Начать отправку
      int position = 0;
      // Chunks are at most 1008 bytes plus a 2-byte size prefix, so 2500 bytes are sent as 1008,
      // 1008 and 484.
      while (position < data.Length)
      {
        bool done = false;
        int count;
        // Приготовиться к отправке
        if (data.Length - position < 1008)
        {
          count = data.Length - position;
        }
        else
        {
          count = 1008;
        }

        buffer = new byte[count + 2];
        lengthBytes = ByteReader.GetBytes((short)count);
        lengthBytes.CopyTo(buffer, 0);
        Array.Copy(data, position, buffer, 2, count);

        // Отправить
        succeed = Write(usb, buffer, true);
        // If the write itself fails, done stays false and the failure branch below runs.
        if (succeed)
        {
          // Очистить чип памяти
          if (refreshErase)
          {
            // The first chunk's acknowledge is awaited through WaitForAck, whose polling grows
            // with eraseWaits. Every later chunk reads a single acknowledge.
            refreshErase = false;

            // Уведомить о начале очистки памяти
            worker.ReportProgress(255, StringTable.Get(1570235550));
            done = WaitForAck(usb, eraseWaits);
          }
          else
          {
            // Обычный шаг
            done = ReadAck(usb);
          }
        }
        // This report, with value 255 and a status text, is made after every chunk attempt,
        // whether or not it succeeded.
        worker.ReportProgress(255, StringTable.Get(1570235525));

        if (done)
        {
          position += count;

          int progress;
          // When baseOffset equals totalLength, the percentage counts only this data. Otherwise
          // this stage's share is added to baseOffset's share: with totalLength 200000, baseOffset
          // 100000 and position 50400, 100 × 50400 / 200000 = 25, plus 100 × 100000 / 200000 = 50,
          // gives 75.
          if (baseOffset == totalLength)
          {
            progress = (int)(100 * position / totalLength);
          }
          else
          {
            progress = (int)(100 * position / totalLength + 100L * baseOffset / totalLength);
          }

          // Сообщить о ходе
          worker.ReportProgress(progress, StringTable.Get(1570235525));
        }
        else
        {
          // A chunk that is not acknowledged closes the session with the end byte before returning
          // false.
          SendEndOfTransmission(usb);
          return false;
        }
      }

      // Уведомить об успешном выполнении
      int finalProgress;
      // The final report is 100 when baseOffset equals totalLength. Otherwise it is the share
      // through the end of this data: 60000 bytes at baseOffset 100000 of 200000 give 160000 × 100
      // / 200000 = 80.
      if (baseOffset == totalLength)
      {
        finalProgress = 100;
      }
      else
      {
        finalProgress = (int)(100L * (data.Length + baseOffset) / totalLength);
      }
      worker.ReportProgress(finalProgress, StringTable.Get(1570235525));

      // On success no end byte is sent here.
      return true;
    }
    else if (succeed)
    {
      // The size write went out but was not acknowledged, so the end byte is sent. If the size
      // write itself failed, nothing more is sent.
      SendEndOfTransmission(usb);
      return false;
    }
    return false;
  }

  /// <summary>Проверять, доступно ли обновление прошивки</summary>
  /// <param name="version">Версия комплекса</param>
  /// <returns>Можно ли обновлять прошивку</returns>
  internal static bool IsSupportedVersion(System.Version version)
  {
    // A null version never qualifies.
    if (version == null)
    {
      return false;
    }
    // The five reference versions are parsed from string-table text on every call.
    System.Version VERSION_YIN_893 = new System.Version(StringTable.Get(1570235568));
    System.Version VERSION_BIAN_89 = new System.Version(StringTable.Get(1570235580));
    System.Version VERSION_M_DC_12 = new System.Version(StringTable.Get(1570235566));
    System.Version VERSION_DC2004 = new System.Version(StringTable.Get(1570235610));
    System.Version VERSION_DC2008 = new System.Version(StringTable.Get(1570235588));

    // Three references must match exactly (VERSION_M_DC_12, VERSION_DC2004, VERSION_DC2008), and
    // two act as lower bounds (VERSION_YIN_893, VERSION_BIAN_89). System.Version's == and >=
    // compare component by component, so any version equal to or above either lower bound
    // qualifies.
    if (version == VERSION_M_DC_12)
    { return true; }
    if (version >= VERSION_YIN_893 || version == VERSION_DC2004 || version >= VERSION_BIAN_89 || version == VERSION_DC2008)
    {
      return true;
    }
    return false;
  }
}
