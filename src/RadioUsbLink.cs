using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Security.Cryptography;
using BFDX.IO.USB;

/// <summary>Класс для работы с самим комплексом</summary>
static class RadioUsbLink
{
  /// <summary>Подтверждение приёма</summary>
  static readonly byte[] PostFix;
  /// <summary>Отказ</summary>
  static readonly byte[] InitByte;
  /// <summary>Конец передачи</summary>
  static readonly byte[] VersionCommand;
  /// <summary>Последовательность завершения работы</summary>
  static readonly byte[] PowerOffCommand;
  /// <summary>Механизм шифрования</summary>
  static BFDX.Cryptography.AESsvr Cipher;
  /// <summary>Поставщик контрольных сумм (Message Digest)</summary>
  static MD5CryptoServiceProvider MDProvider;

  static RadioUsbLink()
  {
    PostFix = new byte[] { ByteConstants.ValueSix() };
    InitByte = new byte[] { ByteConstants.ValueTwentyOne() };
    VersionCommand = new byte[] { ByteConstants.ValueFour() };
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
    for (int i = 0; i < DeviceCatalog.GetSortedDevices().Length; i++)
    {
      BFDX.IO.USB.DeviceInfo v = DeviceCatalog.GetSortedDevices()[i].GetUsbInfo();
      device = new BFDX.IO.USB.ProUSB(handle, v, Clipboard.ReportLength, 0, false);
      if (ProUSB.Validation(device))
      {
        return true;
      }
    }
    device = null;
    return false;
  }

  /// <summary>Найти описание подключённого комплекса</summary>
  /// <param name="handle">Дескриптор окна</param>
  /// <param name="device">Подходящий комплекс</param>
  /// <returns>Описание найденного комплекса</returns>
  internal static DeviceDescriptor FindDeviceInfo(nint handle, out BFDX.IO.USB.ProUSB device)
  {
    for (int i = 0; i < DeviceCatalog.GetSortedDevices().Length; i++)
    {
      BFDX.IO.USB.DeviceInfo v = DeviceCatalog.GetSortedDevices()[i].GetUsbInfo();
      device = new BFDX.IO.USB.ProUSB(handle, v, Clipboard.ReportLength, 0, false);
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
    return SendTaggedCommand(StringTable.Get(1570206462), device);
  }

  /// <summary>Отправить команду состояния</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendStatusCommand(BFDX.IO.USB.ProUSB device)
  {
    return SendTaggedCommand(StringTable.Get(1570237432), device);
  }

  /// <summary>Отправить команду сброса</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendResetCommand(BFDX.IO.USB.ProUSB device)
  {
    return SendTaggedCommand(StringTable.Get(1570207113), device);
  }

  /// <summary>Отправить дополненную нулями строку без шифрования</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли выполнено</returns>
  internal static bool SendPaddedText(BFDX.IO.USB.ProUSB device)
  {
    string text = StringTable.Get(1570237408);
    byte[] data = System.Text.Encoding.ASCII.GetBytes(text);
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
      string completeTag = StringTable.Get(1570237420) + tag;
      Logger.Write(completeTag);

      if (WriteText(device, tag, true) && ReadAck(device))
      {
        Logger.Succeed(false);
        return true;
      }
    }
    catch
    {
    }

    Logger.Fail();
    return false;
  }

  /// <summary>Отправить признак конца передачи</summary>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool SendStartFrame(BFDX.IO.USB.ProUSB device)
  {
    try
    {
      if (ProUSB.Validation(device) && device.Transmit(VersionCommand))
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
  internal static bool ReceiveVerifiedBlock(ref byte[] buffer, BFDX.IO.USB.ProUSB device)
  {
    int length;
    try
    {
      length = buffer.Length;
      if (buffer[length - 1] != ComputeChecksum(buffer))
      {
        return false;
      }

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
      length = buffer.Length;

      data = new byte[4];
      data[0] = 0x52;//82

      data.SetValue((byte)((order >> 4) & 0xff), 1);
      data.SetValue((byte)(((order << 4) & 0xff) + rw), 2);
      data.SetValue((byte)length, 3);

      if (ProUSB.Validation(device))
      {
        if (Write(device, data, true) &&
           Read(device, length + 5, true, out reply) &&
           reply[reply.Length - 1] == ComputeChecksum(reply))
        {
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
  /// <param name="count">Номер запрашиваемого блока</param>
  /// <param name="device">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  internal static bool ExchangeBlock(byte[] buffer, int count, BFDX.IO.USB.ProUSB device)
  {
    byte[] request;
    byte[] reply = null;

    try
    {
      request = new byte[2];
      request[0] = 0x10;

      request.SetValue((byte)(count + 1), 1);

      if (ProUSB.Validation(device))
      {
        if (device.Transmit(request) && device.Receive(ref reply, 8))
        {
          Array.Copy(reply, buffer, 8);
          if (device.Transmit(PostFix))
          {
            if (device.Receive(ref reply, 1))
            {
              if (reply[0] == 0x06 || reply[0] == 0x15)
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
    int t;

    try
    {
      if (ProUSB.Validation(device) &&
        device.Transmit(buffer) &&
        device.Receive(ref status, 1))
      {
        t = status[0];
        if (device.Transmit(PostFix))
        {
          if (ReadAck(device))
          {
            return t;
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
      if (ProUSB.Validation(device) && device.Receive(ref status, 1))
      {
        return status[0] == ByteConstants.ValueSix(); // Подтверждение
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
      times *= 2;
      for (; times-- > 1; )
      {
        if (ProUSB.Validation(device) && device.Receive(ref status, 1) &&
          status[0] == ByteConstants.ValueSix())
        {
          return true;
        }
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
      if (ProUSB.Validation(device) && device.Receive(ref status, 1))
      {
        return status[0] == ByteConstants.ValueTwentyOne();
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
      if (ProUSB.Validation(device) && device.Transmit(InitByte))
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
      if (ProUSB.Validation(device) && device.Transmit(PostFix))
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
    int count = 0;

    byte value = 0;

    // Найти последовательность
    int length = buffer.Length - 1;
    for (i = 0; i < length; i++)
    {
      if (buffer[i] == 0x57)
      {
        break;
      }
    }
    i += 4;

    // Рассчитать сумму
    for (; i < length; i++)
    {
      count += buffer[i];
    }

    value = System.Convert.ToByte(count % 256);

    return value;
  }

  /// <summary>Установить MD5-ключ модуля шифрования</summary>
  /// <param name="newKey">Новый ключ</param>
  internal static void SetKeyFromPassword(string newKey)
  {
    if (string.IsNullOrEmpty(newKey))
    {
      newKey = string.Empty;
    }

    byte[] data = System.Text.Encoding.ASCII.GetBytes(newKey);
    data = MDProvider.ComputeHash(data);
    Cipher.Key = data;
  }

  /// <summary>Зашифровать данные</summary>
  /// <param name="data">Открытый текст для шифрования</param>
  /// <returns>Зашифрованные данные</returns>
  internal static byte[] EncryptPayload(byte[] data)
  {
    return Cipher.Encrypt(data);
  }

  /// <summary>Расшифровать данные</summary>
  /// <param name="data">Данные расшифровываются</param>
  /// <returns>Открытый текст после расшифровки</returns>
  internal static byte[] DecryptPayload(byte[] data)
  {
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
    if (buffer == null)
    {
      buffer = string.Empty;
    }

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
      buffer = Cipher.Encrypt(buffer);
    }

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
    buffer = null;
    // Зашифровано?
    if (chipherly)
    {
      int cCount;

      if (length < 16)
        cCount = 16;
      else
        cCount = (length / 16 + 1) * 16;

      if (device.Receive(ref buffer, cCount))
      {
        buffer = Cipher.Decrypt(buffer);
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
          if (buffer[0] == ByteConstants.ValueSix() || buffer[0] == ByteConstants.ValueTwentyOne() || buffer[0] == ByteConstants.ValueTwentyFour() ||
            buffer[0] == ByteConstants.ValueFour())
          {
            return true;
          }
          return false;
        }
        // Таким образом, расшифровать принятую информацию
        buffer = Cipher.Decrypt(buffer);
        if (buffer != null)
        {
          return true;
        }
        buffer = null;
        return false;
      }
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
    byte[] order, buffer, inter;

    order = new byte[2];
    order[0] = 2;
    order = FrameBuilder.Build(ByteConstants.ValueEightyTwo(), order);

    if (Write(device, order, true) &&
      ReadReply(device, true, out buffer) && buffer.Length == 170)
    {
      inter = new byte[8];
      Array.Copy(buffer, 8, inter, 0, 8);
      string text = System.Text.Encoding.ASCII.GetString(inter);
      radioName = text.Trim(new char[] { '?' });
      if (!requireName)
      {
        return true;
      }
      if (!string.IsNullOrWhiteSpace(radioName))
      {
        return true;
      }
    }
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
    order[0] = 43;
    order = FrameBuilder.Build(ByteConstants.ValueEightyTwo(), order);

    // Прочитать идентификатор радиостанции и общее количество ресурсов
    if (Write(device, order, true) &&
      ReadReply(device, true, out buffer) && buffer.Length == 62)
    {
      byte[] inter;
      inter = new byte[48];
      Array.Copy(buffer, 8, inter, 0, 48);
      radioID = ByteReader.ReadText(inter);

      count = ByteReader.ReadInt(buffer, 56);
      return true;
    }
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
      order = new byte[2];
      order[0] = 1;
      order = FrameBuilder.Build(ByteConstants.ValueEightyTwo(), order);

      Logger.Write(StringTable.Get(1570239219));

      if (Write(device, order, true) && ReadReply(device, true, out buffer))
      {
        Logger.Succeed(false);

        byte[] pureData = new byte[16];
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
      order = FrameBuilder.Build(ByteConstants.ValueEightyTwo(), order);

      Logger.Write(StringTable.Get(1570239219));

      if (Write(device, order, true) && ReadReply(device, true, out buffer))
      {
        Logger.Succeed(false);

        byte[] pureData = new byte[16];
        Array.Copy(buffer, 8, pureData, 0, 16);
        ModelMetadata descriptor;

        if (Translator.TryDecodeDeviceRecord(pureData, out descriptor))
        {
          return descriptor;
        }

        string radioID = System.Text.Encoding.ASCII.GetString(pureData, 0, 8);
        BFDX.IO.USB.DeviceInfo deviceInfo = DeviceCatalog.CreateDeviceInfo();
        string label = StringTable.Get(1570236956);
        string name = radioID;
        string alias = StringTable.Get(1570236956);
        ConfigSource[] sizes = new ConfigSource[] { PresetSizes.GetLargeSize(), PresetSizes.GetCompactSize(), PresetSizes.GetTinySize(), PresetSizes.GetXlSize() };
        bool enabled = true;
        ServiceProfile[] providers = new ServiceProfile[] { ProviderRegistry.Provider01, ProviderRegistry.Provider02, ProviderRegistry.Provider03, ProviderRegistry.Provider04, ProviderRegistry.Provider07 };
        DeviceDescriptor info = new DeviceDescriptor(deviceInfo, label, name, alias, sizes, enabled, providers, string.Empty, (PaletteIndex)255, false, false, null, true, true, false);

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
  /// <param name="descriptor">Контекст приложения</param>
  /// <param name="by">Получаемые данные</param>
  /// <param name="x">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  public static bool WriteAllSettings(System.Windows.Forms.Form form, AppContext descriptor, DeviceReport by, BFDX.IO.USB.ProUSB x)
  {
    string errorTag = string.Format(StringTable.Get(1570236932), (object)by.GetMetadata().GetModel().GetName(),
      (object)by.GetMetadata().GetRange().ToString(),
      (object)by.GetMetadata().GetVersion().ToString());

    if (RequestRead(x))
    {
      while (true)
      {
        byte[] buffer;

        if (!ReadReply(x, true, out buffer))
        {
          MessageBoxes.ShowMessage(form, ResourceText.Get(5640) + errorTag);
          return false;
        }

        // Признак окончания передачи
        if (buffer.Length == 1 && buffer[0] == ByteConstants.ValueFour())
        {
          Logger.Complete();
          // Сохранение данных
          if (descriptor.Apply(by))
          {
            MessageBoxes.ShowMessage(form, ResourceText.Get(5634));
            return true;
          }
          MessageBoxes.ShowMessageWithTitle(form, ResourceText.Get(5650), ResourceText.Get(5654) + errorTag);
          return false;
        }

        if (ApplyReceivedData(buffer, by))
        {
          if (SendAck(x))
          {
            continue;
          }
          MessageBoxes.ShowMessage(form, ResourceText.Get(5640) + errorTag);
          return false;
        }

        break;
      }

      SendStopFrame(x);
      MessageBoxes.ShowMessage(form, ResourceText.Get(5654) + errorTag);
    }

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
      data = FrameBuilder.Build(ByteConstants.ValueEightyTwo());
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
  /// <param name="parameters">Получаемые данные</param>
  /// <returns>Успешно ли разобран пакет</returns>
  public static bool ApplyReceivedData(byte[] buffer, DeviceReport parameters)
  {
    string strTemp;
    if (buffer.Length < 6)
    {
      Logger.Write(string.Format(StringTable.Get(1570236997),
        buffer.Length));
      return false;
    }

    if (buffer[0] == ByteConstants.ValueTwo() && buffer[1] == ByteConstants.ValueSixtyEight() &&
      buffer[buffer.Length - 1] == ByteConstants.ValueThree())
    {
      byte[] data;
      OptionsBase options;

      int n = ByteReader.ReadWord(buffer, 2);
      // Посчитать длину
      if (buffer.Length == n + 6)
      {
        // Нет обработки
        if (n == 0)
        {
          return true;
        }
        int count = ByteReader.ReadWord(buffer, 6);
        if (count == 0)
        {
          return true;
        }
        if ((n - 4) % count != 0)
        {
          return false;
        }

        options = parameters.GetMetadata().GetOptions();
        OptionType option = (OptionType)buffer[4];
        Logger.Write(StringTable.Get(1570237035) + option.ToString());

        // Рассчитать размер отдельного объекта
        int dtLength = (n - 4) / count;
        data = new byte[dtLength];

        for (int nCount = 0; nCount < count; nCount++)
        {
          // Получить область данных отдельного объекта
          Array.Copy(buffer, nCount * dtLength + 8, data, 0, dtLength);

          // Определить объект данных
          switch (option)
          {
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
              byte[] temp = new byte[16];
              Array.Copy(buffer, 8, temp, 0, 16);
              strTemp = ByteReader.ReadString(temp);
              if (!TextValidator.IsValid(strTemp))
              {
                strTemp = string.Empty;
              }
              parameters.GetMetadata().SetTitle(strTemp);
              return true;
            case OptionType.GeneralSettings:
              if (!Translator.DispatchTimedConfigField(options.GetGeneralSettingsCode(), data, parameters.GetGeneralSettings()))
              {
                return false;
              }
              break;
            case OptionType.ButtonSettings:
              if (!Translator.DispatchChannelTableField(options.GetButtonSettingsCode(), data, parameters.GetButtonSettings()))
              {
                return false;
              }
              break;
            case OptionType.ShortMessage:
              if (!Translator.DispatchLabelTableField(options.GetShortMessageCode(), data, parameters.GetShortMessages()))
              {
                return false;
              }
              break;
            case OptionType.EncryptSettings:
              if (!Translator.DispatchSwitchField(options.GetEncryptSettingsCode(), data, parameters.GetEncryptSettings()))
              {
                return false;
              }
              break;
            case OptionType.EncryptBase:
              if (!Translator.DispatchKeyTableField(options.GetEncryptBaseCode(), data, parameters.GetEncryptBaseKeys()))
              {
                return false;
              }
              break;
            case OptionType.EncryptARC:
              if (!Translator.DispatchKeyTableField(options.GetEncryptArcCode(), data, parameters.GetEncryptArcKeys()))
              {
                return false;
              }
              break;
            case OptionType.EncryptAES:
              if (!Translator.DispatchKeyTableField(options.GetEncryptAesCode(), data, parameters.GetEncryptAesKeys()))
              {
                return false;
              }
              break;
            case OptionType.MenuSettings:
              if (!Translator.DispatchFlagBlockField(options.GetMenuSettingsCode(), data, parameters.GetMenuSettings()))
              {
                return false;
              }
              break;
            case OptionType.GPSSettings:
              if (!Translator.DispatchNetworkField(options.GetGpsSettingsCode(), data, parameters.GetGpsSettings()))
              {
                return false;
              }
              break;
            case OptionType.SignalingSystem:
              if (!Translator.DispatchModuleRegistryField(options.GetSignalingSystemCode(), data, parameters.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.MDC:
              if (!Translator.DispatchModuleSlotField(options.GetMdcCode(), data, parameters.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.DigitalRedAlert:
              if (!Translator.DispatchModuleGroupField(options.GetDigitalRedAlertCode(), data, parameters.GetSignalingSystem()))
              {
                return false;
              }
              break;
            case OptionType.AnalogAddress:
              if (!Translator.DispatchSignalRegistryField(options.GetAnalogAddressCode(), data, BFDX.DP015P2.BaseClass.Datas.SignalTypes.Analog, parameters.GetAddressBook()))
              {
                return false;
              }
              break;
            case OptionType.DigitalAddress:
              if (!Translator.DispatchSignalRegistryField(options.GetDigitalAddressCode(), data, BFDX.DP015P2.BaseClass.Datas.SignalTypes.Digital, parameters.GetAddressBook()))
              {
                return false;
              }
              break;
            case OptionType.RxGroup:
              if (!Translator.DispatchGroupTableField(options.GetRxGroupCode(), data, parameters.GetRxGroups()))
              {
                return false;
              }
              break;
            case OptionType.Zone:
              if (!Translator.DispatchSignalTableField(options.GetZoneCode(), data, parameters.GetZones()))
              {
                return false;
              }
              break;
            case OptionType.Channel:
              if (!Translator.DispatchSignalTableByKind(options.GetChannelCode(), data, parameters.GetZones()))
              {
                return false;
              }
              break;
            case OptionType.ScanSettings:
              if (!Translator.DispatchLevelSettingField(options.GetScanSettingsCode(), data, parameters.GetScanSettings()))
              {
                return false;
              }
              break;
            case OptionType.Scan:
              if (!Translator.DispatchZoneTableField(options.GetScanCode(), data, parameters.GetScanList()))
              {
                return false;
              }
              break;
            case OptionType.RoamSettings:
              if (Translator.DispatchCounterField(options.GetRoamSettingsCode(), data, parameters.GetRoamSettings()))
              {
                return true;
              }
              Logger.WriteError(StringTable.Get(1570237076));
              return false;
            case OptionType.Roam:
              if (!Translator.DispatchPresetField(options.GetRoamCode(), data, parameters.GetRoamList()))
              {
                Logger.WriteError(StringTable.Get(1570237069));
                return false;
              }
              break;
            case OptionType.TwoToneSystem:
              if (!Translator.DispatchRateTableField(options.GetTwoToneSystemCode(), data, parameters.GetTwoToneSystem()))
              {
                Logger.WriteError(StringTable.Get(1570237092));
                return false;
              }
              break;
            case OptionType.TwoToneContact:
              if (!Translator.DispatchTimerField(options.GetTwoToneContactCode(), data, parameters.GetTwoToneContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237149));
                return false;
              }
              break;
            case OptionType.TwoToneProperty:
              if (!Translator.DispatchMixerField(options.GetTwoTonePropertyCode(), data, parameters.GetTwoToneProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237176));
                return false;
              }
              break;
            case OptionType.FiveToneSignal:
              if (!Translator.DispatchRouteField(options.GetFiveToneSignalCode(), data, parameters.GetFiveToneSignal()))
              {
                Logger.WriteError(StringTable.Get(1570237713));
                return false;
              }
              break;
            case OptionType.FiveToneSequence:
              if (!Translator.DispatchProfileField(options.GetFiveToneSequenceCode(), data, parameters.GetFiveToneSequences()))
              {
                Logger.WriteError(StringTable.Get(1570237746));
                return false;
              }
              break;
            case OptionType.FiveToneEncode:
              if (!Translator.DispatchAlarmField(options.GetFiveToneEncodeCode(), data, parameters.GetFiveToneEncodes()))
              {
                Logger.WriteError(StringTable.Get(1570237739));
                return false;
              }
              break;
            case OptionType.FiveToneDecode:
              if (!Translator.DispatchSceneField(options.GetFiveToneDecodeCode(), data, parameters.GetFiveToneDecodes()))
              {
                Logger.WriteError(StringTable.Get(1570237764));
                return false;
              }
              break;
            case OptionType.FiveToneAutoReply:
              if (!Translator.DispatchCurveField(options.GetFiveToneAutoReplyCode(), data, parameters.GetFiveToneAutoReplies()))
              {
                Logger.WriteError(StringTable.Get(1570237793));
                return false;
              }
              break;
            case OptionType.FiveToneSystem:
              if (!Translator.DispatchLevelCurveField(options.GetFiveToneSystemCode(), data, parameters.GetFiveToneSystems()))
              {
                Logger.WriteError(StringTable.Get(1570237826));
                return false;
              }
              break;
            case OptionType.FiveToneContact:
              if (!Translator.DispatchLabelField(options.GetFiveToneContactCode(), data, parameters.GetFiveToneContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237883));
                return false;
              }
              break;
            case OptionType.FiveToneProperty:
              if (!Translator.DispatchEventField(options.GetFiveTonePropertyCode(), data, parameters.GetFiveToneProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237910));
                return false;
              }
              break;
            case OptionType.DtmfSignal:
              if (!Translator.DispatchMapField(options.GetDtmfSignalCode(), data, parameters.GetDtmfSignal()))
              {
                Logger.WriteError(StringTable.Get(1570237903));
                return false;
              }
              break;
            case OptionType.DtmfEncode:
              if (!Translator.DispatchEnergyField(options.GetDtmfEncodeCode(), data, parameters.GetDtmfEncodes()))
              {
                Logger.WriteError(StringTable.Get(1570237932));
                return false;
              }
              break;
            case OptionType.DtmfDecode:
              if (!Translator.DispatchWindowField(options.GetDtmfDecodeCode(), data, parameters.GetDtmfDecodes()))
              {
                Logger.WriteError(StringTable.Get(1570237453));
                return false;
              }
              break;
            case OptionType.DtmfAutoReply:
              if (!Translator.DispatchPointField(options.GetDtmfAutoReplyCode(), data, parameters.GetDtmfAutoReplies()))
              {
                Logger.WriteError(StringTable.Get(1570237522));
                return false;
              }
              break;
            case OptionType.DtmfSystem:
              if (!Translator.DispatchZoneField(options.GetDtmfSystemCode(), data, parameters.GetDtmfSystems()))
              {
                Logger.WriteError(StringTable.Get(1570237555));
                return false;
              }
              break;
            case OptionType.DtmfContact:
              if (!Translator.DispatchMessageField(options.GetDtmfContactCode(), data, parameters.GetDtmfContacts()))
              {
                Logger.WriteError(StringTable.Get(1570237548));
                return false;
              }
              break;
            case OptionType.DtmfProperty:
              if (!Translator.DispatchHistoryField(options.GetDtmfPropertyCode(), data, parameters.GetDtmfProperties()))
              {
                Logger.WriteError(StringTable.Get(1570237583));
                return false;
              }
              break;
            case OptionType.Phone:
              if (!Translator.DispatchDeviceNameField(options.GetPhoneCode(), data, parameters.GetPhoneBook()))
              {
                return false;
              }
              break;
            case OptionType.Config:
              if (!Translator.DispatchFirmwareField(options.GetConfigCode(), data, parameters.GetExtendedSettings().UserConfig))
              {
                return false;
              }
              break;
            case OptionType.RemoteShut:
              if (!Translator.DispatchBitField(options.GetRemoteShutCode(), data, parameters.GetExtendedSettings().RemoteShutdown))
              {
                return false;
              }
              break;
            case OptionType.EmergencyAlert:
              if (!Translator.DispatchCallField(options.GetEmergencyAlertCode(), data, parameters.GetExtendedSettings().EmergencyAlert))
              {
                return false;
              }
              break;
            case OptionType.AutoPosMonitor:
              if (!Translator.DispatchDelayField(options.GetAutoPosMonitorCode(), data, parameters.GetExtendedSettings().AutoPositionMonitor))
              {
                return false;
              }
              break;
            case OptionType.AreaMonitor:
              if (!Translator.DispatchBlockField(options.GetAreaMonitorCode(), data, parameters.GetExtendedSettings().AreaMonitor))
              {
                return false;
              }
              break;
            case OptionType.SentryMonitor:
              if (!Translator.DispatchFlagField(options.GetSentryMonitorCode(), data, parameters.GetExtendedSettings().SentryMonitor))
              {
                return false;
              }
              break;
            case OptionType.MoveMonitor:
              if (!Translator.DispatchNvField(options.GetMoveMonitorCode(), data, parameters.GetExtendedSettings().MoveMonitor))
              {
                return false;
              }
              break;
            case OptionType.Patrol:
              if (!Translator.DispatchTextField(options.GetPatrolCode(), data, parameters.GetExtendedSettings().Patrol))
              {
                return false;
              }
              break;
            case OptionType.RFID:
              if (!Translator.DispatchIpField(options.GetRfidCode(), data, parameters.GetExtendedSettings().Rfid))
              {
                return false;
              }
              break;
            case OptionType.VirtualCluster:
              if (!Translator.DispatchSerialField(options.GetVirtualClusterCode(), data, parameters.GetVirtualCluster()))
              {
                Logger.WriteError(StringTable.Get(1570237069));
                return false;
              }
              break;
          }
        }
        Logger.Write(StringTable.Get(1570237608));
        return true;
      }
      Logger.Write(string.Format(StringTable.Get(1570237634),
        buffer.Length));
      return false;
    }
    Logger.WriteError(StringTable.Get(1570237668));
    return false;
  }

  /// <summary>Отправить общие настройки</summary>
  private static bool SendSettings(AppContext by, DefaultsBase item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetGeneralSettingsCode(), item, true);
    byte[] iest = FrameBuilder.Build(OptionType.GeneralSettings, by.GetOptions().GetGeneralSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить настройки кнопок</summary>
  private static bool SendSettings(AppContext by, EntityBase item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetButtonSettingsCode(), item, by);
    byte[] iest = FrameBuilder.Build(OptionType.ButtonSettings, by.GetOptions().GetButtonSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить короткие сообщения</summary>
  private static bool SendSettings(AppContext by, LabelTable container, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt;

    List<TextRecord> items = container.FindLabelsNotEmpty();
    bool flag0 = items.Count > 0;

    if (flag0)
    {
      foreach (TextRecord item in items)
      {
        byte[] raw = PacketEncoder.Encode(by.GetOptions().GetShortMessageCode(), item);
        iopt = FrameBuilder.Build(OptionType.ShortMessage, by.GetOptions().GetShortMessageCode(), raw);
        if (!SendPacket(iopt, device))
        {
          return false;
        }
      }
    }
    else
    {
      iopt = FrameBuilder.Build(OptionType.ShortMessage);
      if (!SendPacket(iopt, device))
      {
        return false;
      }
    }

    return true;
  }

  /// <summary>Отправить настройки меню</summary>
  private static bool SendSettings(AppContext by, FlagBlock item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetMenuSettingsCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.MenuSettings, by.GetOptions().GetMenuSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить настройки GPS</summary>
  private static bool SendSettings(AppContext by, NetworkSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetGpsSettingsCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.GPSSettings, by.GetOptions().GetGpsSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить систему сигнализации вместе с MDC и цифровой тревогой</summary>
  private static bool SendSettings(AppContext by, KeyValueRule item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetSignalingSystemCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.SignalingSystem, by.GetOptions().GetSignalingSystemCode(), iopt);
    if (SendPacket(iest, device))
    {
      if (by.GetFactory().CreateDocument().SupportsMdc())
      {
        List<Folder> items = item.Folders.GetItems();
        foreach (Folder value in items)
        {
          iopt = PacketEncoder.Encode(by.GetOptions().GetMdcCode(), value);
          iest = FrameBuilder.Build(OptionType.MDC, by.GetOptions().GetMdcCode(), iopt);
          if (!SendPacket(iest, device))
          {
            return false;
          }
        }
      }
      {
        if (by.GetFactory().CreateDocument().SupportsDigitalRedAlert())
        {
          List<GroupItem> items0 = item.Groups.GetItems();
          foreach (GroupItem value in items0)
          {
            iopt = PacketEncoder.Encode(by.GetOptions().GetDigitalRedAlertCode(), value);
            iest = FrameBuilder.Build(OptionType.DigitalRedAlert, by.GetOptions().GetDigitalRedAlertCode(), iopt);
            if (!SendPacket(iest, device))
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
  private static bool SendSettings(AppContext by, ChannelCollection item, BFDX.IO.USB.ProUSB device)
  {
    if (by.GetFactory().CreateDocument().SupportsDigitalAddress())
    {
      CallItem value;
      byte[] iopt;
      byte[] iest;
      List<CallItem> items = item.GetAllChannels();
      foreach (CallItem target in items)
      {
        value = target;
        iopt = PacketEncoder.Encode(by.GetOptions().GetDigitalAddressCode(), value);
        iest = FrameBuilder.Build(OptionType.DigitalAddress, by.GetOptions().GetDigitalAddressCode(), iopt);
        if (!SendPacket(iest, device))
        {
          return false;
        }
      }
    }
    return true;
  }

  /// <summary>Отправить группы приёма</summary>
  private static bool SendSettings(AppContext by, GroupTable item, BFDX.IO.USB.ProUSB device, byte optionType)
  {
    foreach (Channel value in item.GetItems())
    {
      byte[] iopt = PacketEncoder.Encode(optionType, value);
      byte[] iest = FrameBuilder.Build(OptionType.RxGroup, optionType, iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить зоны и их каналы</summary>
  private static bool SendSettings(AppContext by, RuleChain item, BFDX.IO.USB.ProUSB device, byte optionType)
  {
    byte[] iopt = default(byte[]);

    foreach (Device value0 in item)
    {
      iopt = PacketEncoder.Encode(by.GetOptions().GetZoneCode(), value0,
        by);
      byte[] iest = FrameBuilder.Build(OptionType.Zone,
        by.GetOptions().GetZoneCode(), iopt);

      if (!SendPacket(iest, device))
      {
        Logger.Write(StringTable.Get(1570238211));
        return false;
      }
    }

    foreach (Device value in item)
    {
      foreach (Defaults info in value.DefinedSignals())
      {
        if (by.GetRegistrar().GetRadioSettings() != null)
        {
          iopt = PacketEncoder.Encode(optionType, info, by.GetRegistrar().GetRadioSettings().UsesExtendedChannels());
        }
        else
        {
          iopt = PacketEncoder.Encode(optionType, info, false);
        }

        byte[] iest = FrameBuilder.Build(OptionType.Channel, optionType, iopt);

        if (!SendPacket(iest, device))
        {
          return false;
        }
      }
    }
    return true;
  }

  /// <summary>Отправить настройки сканирования</summary>
  private static bool SendSettings(AppContext by, ConnectionSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetScanSettingsCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.ScanSettings, by.GetOptions().GetScanSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить списки сканирования</summary>
  private static bool SendSettings(AppContext by, RangeRule item, BFDX.IO.USB.ProUSB device)
  {
    ChannelItem value;
    byte[] iopt;
    byte[] iest;
    List<ChannelItem> items = item.GetItems();
    foreach (ChannelItem target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetScanCode(), value);
      iest = FrameBuilder.Build(OptionType.Scan, by.GetOptions().GetScanCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки роуминга</summary>
  private static bool SendSettings(AppContext by, RetryPolicy item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetRoamSettingsCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.RoamSettings, by.GetOptions().GetRoamSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить списки роуминга</summary>
  private static bool SendSettings(AppContext by, ChannelEntryList item, BFDX.IO.USB.ProUSB device)
  {
    Alarm value;
    byte[] iopt;
    byte[] iest;
    List<Alarm> items = item.ToList();
    foreach (Alarm target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetRoamCode(), value);
      iest = FrameBuilder.Build(OptionType.Roam, by.GetOptions().GetRoamCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext by, RateTable item, BFDX.IO.USB.ProUSB device)
  {
    ProductRecord2 value;
    byte[] iopt;
    byte[] iest;
    List<ProductRecord2> items = item.GetItems();
    foreach (ProductRecord2 target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetTwoToneSystemCode(), value);
      iest = FrameBuilder.Build(OptionType.TwoToneSystem, by.GetOptions().GetTwoToneSystemCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext by, TimerTable item, BFDX.IO.USB.ProUSB device)
  {
    Counter value;
    byte[] iopt;
    byte[] iest;
    List<Counter> items = item.GetItems();
    foreach (Counter target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetTwoToneContactCode(), value);
      iest = FrameBuilder.Build(OptionType.TwoToneContact, by.GetOptions().GetTwoToneContactCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства двухтональной сигнализации</summary>
  private static bool SendSettings(AppContext by, MixerTable item, BFDX.IO.USB.ProUSB device)
  {
    Actuator value;
    byte[] iopt;
    byte[] iest;
    List<Actuator> items = item.GetItems();
    foreach (Actuator target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetTwoTonePropertyCode(), value);
      iest = FrameBuilder.Build(OptionType.TwoToneProperty, by.GetOptions().GetTwoTonePropertyCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить параметры пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, Meter item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneSignalCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.FiveToneSignal, by.GetOptions().GetFiveToneSignalCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить последовательности пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, ProfileTable item, BFDX.IO.USB.ProUSB device)
  {
    Controller value;
    byte[] iopt;
    byte[] iest;
    List<Controller> items = item.GetItems();
    foreach (Controller target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneSequenceCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneSequence, by.GetOptions().GetFiveToneSequenceCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить кодировщики пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, AlarmTable item, BFDX.IO.USB.ProUSB device)
  {
    NamedItem value;
    byte[] iopt;
    byte[] iest;
    List<NamedItem> items = item.GetItems();
    foreach (NamedItem target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneEncodeCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneEncode, by.GetOptions().GetFiveToneEncodeCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить декодеры пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, SceneTable item, BFDX.IO.USB.ProUSB device)
  {
    ItemModel value;
    byte[] iopt;
    byte[] iest;
    List<ItemModel> items = item.GetItems();
    foreach (ItemModel target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneDecodeCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneDecode, by.GetOptions().GetFiveToneDecodeCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить автоответы пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, CurveTable item, BFDX.IO.USB.ProUSB device)
  {
    Ledger value;
    byte[] iopt;
    byte[] iest;
    List<Ledger> items = item.GetItems();
    foreach (Ledger target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneAutoReplyCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneAutoReply, by.GetOptions().GetFiveToneAutoReplyCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, LevelCurveTable item, BFDX.IO.USB.ProUSB device)
  {
    ProductRecord value;
    byte[] iopt;
    byte[] iest;
    List<ProductRecord> items = item.GetItems();
    foreach (ProductRecord target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneSystemCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneSystem, by.GetOptions().GetFiveToneSystemCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, LabelSettings item, BFDX.IO.USB.ProUSB device)
  {
    Account value;
    byte[] iopt;
    byte[] iest;
    List<Account> items = item.GetItems();
    foreach (Account target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveToneContactCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneContact, by.GetOptions().GetFiveToneContactCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства пятитональной сигнализации</summary>
  private static bool SendSettings(AppContext by, EventTable item, BFDX.IO.USB.ProUSB device)
  {
    Motor value;
    byte[] iopt;
    byte[] iest;
    List<Motor> items = item.GetItems();
    foreach (Motor target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetFiveTonePropertyCode(), value);
      iest = FrameBuilder.Build(OptionType.FiveToneProperty, by.GetOptions().GetFiveTonePropertyCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить параметры DTMF</summary>
  private static bool SendSettings(AppContext by, MapTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfSignalCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.DtmfSignal, by.GetOptions().GetDtmfSignalCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить кодировщики DTMF</summary>
  private static bool SendSettings(AppContext by, EnergyTable item, BFDX.IO.USB.ProUSB device)
  {
    Fan value;
    byte[] iopt;
    byte[] iest;
    List<Fan> items = item.GetItems();
    foreach (Fan target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfEncodeCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfEncode, by.GetOptions().GetDtmfEncodeCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить декодеры DTMF</summary>
  private static bool SendSettings(AppContext by, WindowTable item, BFDX.IO.USB.ProUSB device)
  {
    Heater value;
    byte[] iopt;
    byte[] iest;
    List<Heater> items = item.GetItems();
    foreach (Heater target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfDecodeCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfDecode, by.GetOptions().GetDtmfDecodeCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить автоответы DTMF</summary>
  private static bool SendSettings(AppContext by, PointTable item, BFDX.IO.USB.ProUSB device)
  {
    ConfigEntry value;
    byte[] iopt;
    byte[] iest;
    List<ConfigEntry> items = item.GetItems();
    foreach (ConfigEntry target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfAutoReplyCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfAutoReply, by.GetOptions().GetDtmfAutoReplyCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить системы DTMF</summary>
  private static bool SendSettings(AppContext by, ZoneSettings item, BFDX.IO.USB.ProUSB device)
  {
    Camera value;
    byte[] iopt;
    byte[] iest;
    List<Camera> items = item.GetItems();
    foreach (Camera target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfSystemCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfSystem, by.GetOptions().GetDtmfSystemCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить контакты DTMF</summary>
  private static bool SendSettings(AppContext by, MessageTable item, BFDX.IO.USB.ProUSB device)
  {
    Probe value;
    byte[] iopt;
    byte[] iest;
    List<Probe> items = item.GetItems();
    foreach (Probe target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfContactCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfContact, by.GetOptions().GetDtmfContactCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить свойства DTMF</summary>
  private static bool SendSettings(AppContext by, HistoryTable item, BFDX.IO.USB.ProUSB device)
  {
    Relay2 value;
    byte[] iopt;
    byte[] iest;
    List<Relay2> items = item.GetItems();
    foreach (Relay2 target in items)
    {
      value = target;
      iopt = PacketEncoder.Encode(by.GetOptions().GetDtmfPropertyCode(), value);
      iest = FrameBuilder.Build(OptionType.DtmfProperty, by.GetOptions().GetDtmfPropertyCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить телефонную книгу</summary>
  private static bool SendSettings(AppContext by, DeviceNameTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = default(byte[]);

    foreach (Zone value in item)
    {
      iopt = PacketEncoder.Encode(by.GetOptions().GetPhoneCode(), value);
      byte[] iest = FrameBuilder.Build(OptionType.Phone, by.GetOptions().GetPhoneCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить пользовательскую конфигурацию</summary>
  private static bool SendSettings(AppContext by, TimeoutSettings item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetConfigCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.Config, by.GetOptions().GetConfigCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки дистанционного отключения</summary>
  private static bool SendSettings(AppContext by, BitTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetRemoteShutCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.RemoteShut, by.GetOptions().GetRemoteShutCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки экстренного оповещения</summary>
  private static bool SendSettings(AppContext by, CallTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetEmergencyAlertCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.EmergencyAlert, by.GetOptions().GetEmergencyAlertCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки автоматического контроля позиции</summary>
  private static bool SendSettings(AppContext by, Converter item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetAutoPosMonitorCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.AutoPosMonitor, by.GetOptions().GetAutoPosMonitorCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить список областей мониторинга</summary>
  private static bool SendSettings(AppContext by, BlockTable item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = default(byte[]);
    foreach (BlockEntry value in item)
    {
      iopt = PacketEncoder.Encode(by.GetOptions().GetAreaMonitorCode(), value);
      byte[] iest = FrameBuilder.Build(OptionType.AreaMonitor, by.GetOptions().GetAreaMonitorCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки постового мониторинга</summary>
  private static bool SendSettings(AppContext by, ChannelDefaults item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetSentryMonitorCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.SentryMonitor, by.GetOptions().GetSentryMonitorCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки мониторинга движения</summary>
  private static bool SendSettings(AppContext by, SettingsStore item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetMoveMonitorCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.MoveMonitor, by.GetOptions().GetMoveMonitorCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить точки патрулирования</summary>
  private static bool SendSettings(AppContext by, Logger2 item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = default(byte[]);

    foreach (TextEntry value in item)
    {
      iopt = PacketEncoder.Encode(by.GetOptions().GetPatrolCode(), value);
      byte[] iest = FrameBuilder.Build(OptionType.Patrol, by.GetOptions().GetPatrolCode(), iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
    }
    return true;
  }

  /// <summary>Отправить настройки RFID</summary>
  private static bool SendSettings(AppContext by, PacketConfig item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetRfidCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.RFID, by.GetOptions().GetRfidCode(), iopt);
    if (!SendPacket(iest, device))
    {
      return false;
    }
    return true;
  }

  /// <summary>Отправить настройки шифрования</summary>
  /// <param name="by">Контекст приложения</param>
  /// <param name="encryptSettings">Настройки шифрования</param>
  /// <param name="device">Экземпляр USB</param>
  private static bool SendSettings(AppContext by, SwitchSettings encryptSettings, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetEncryptSettingsCode(), encryptSettings);
    byte[] iest = FrameBuilder.Build(OptionType.EncryptSettings, by.GetOptions().GetEncryptSettingsCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить ключи шифрования</summary>
  /// <param name="by">Контекст приложения</param>
  /// <param name="encryption">Таблица ключей</param>
  /// <param name="option">Вид отправляемых данных</param>
  /// <param name="optionType">Код раздела</param>
  /// <param name="device">Экземпляр USB</param>
  private static bool SendKeys(AppContext by, KeyTable encryption, OptionType option, byte optionType, BFDX.IO.USB.ProUSB device)
  {
    int i = 0;
    foreach (KeyItem value in encryption)
    {
      byte[] iopt = PacketEncoder.Encode(optionType, value, encryption.KeyLength());
      byte[] iest = FrameBuilder.Build(option, optionType, iopt);
      if (!SendPacket(iest, device))
      {
        return false;
      }
      i++;
    }
    return true;
  }

  /// <summary>Отправить настройки виртуального кластера</summary>
  private static bool SendSettings(AppContext by, BoundedIntList item, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(by.GetOptions().GetVirtualClusterCode(), item);
    byte[] iest = FrameBuilder.Build(OptionType.VirtualCluster, by.GetOptions().GetVirtualClusterCode(), iopt);
    return SendPacket(iest, device);
  }

  /// <summary>Отправить настройки переключателя USB</summary>
  /// <param name="group">Настройки переключателя</param>
  /// <param name="device">USB экземпляр</param>
  private static bool SendUsbSwitch(Noop group, BFDX.IO.USB.ProUSB device)
  {
    byte[] iopt = PacketEncoder.Encode(group);
    byte[] iest = FrameBuilder.Build(OptionType.USBSwitch, (byte)0x00, iopt);
    if (!SendPacket(iest, device))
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
      codes = PacketEncoder.EncodePassword(password);
      buffer = FrameBuilder.Build(OptionType.Password, (byte)0x00, codes);
      buffer = FrameBuilder.Build(ByteConstants.ValueEightySeven(), buffer);
      if (Write(device, buffer, true))
      {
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
      if (data != null)
      {
        buffer = FrameBuilder.Build(ByteConstants.ValueEightySeven(), data);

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
  /// <param name="descriptor">Контекст приложения</param>
  /// <param name="document">Параметры разделов</param>
  /// <param name="device">Описание возможностей устройства</param>
  /// <param name="usb">Экземпляр USB</param>
  /// <param name="send">Пропускать ли отправку разделов</param>
  /// <param name="strong">Брать ли признаки шифрования из описания устройства</param>
  public static bool WriteFullConfig(System.Windows.Forms.Form form, AppContext descriptor, OptionsBase document, ComponentFactory device, BFDX.IO.USB.ProUSB usb, bool send, bool strong)
  {
    bool flag0, flag1, flag2, flag3;
    byte MDCgetCount = document.GetRxGroupCode();
    byte analogCount = document.GetChannelCode();

    Logger.Write(StringTable.Get(1570238267));
    if (SendSettings(descriptor, descriptor.GetRegistrar().GetGeneralSettings(), usb))
    {
      Logger.Succeed(false);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238298));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetButtonSettings(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238324));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetShortMessages(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    flag0 = descriptor.GetFactory().CreateDocument().SupportsEncryption();
    flag1 = descriptor.GetFactory().CreateDocument().IsEnabled();
    flag2 = descriptor.GetFactory().CreatePageEntry().IsEnabled();
    flag3 = descriptor.GetFactory().CreateRecord().IsEnabled();

    if (strong)
    {
      flag0 = device.CreateDocument().SupportsEncryption();
      flag1 = device.CreateDocument().IsEnabled();
      flag2 = device.CreatePageEntry().IsEnabled();
      flag3 = device.CreateRecord().IsEnabled();
    }

    // Шифрование
    if (flag0)
    {
      Logger.Write(StringTable.Get(1570238352));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetEncryptSettings(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }

      if (flag1)
      {
        Logger.Write(StringTable.Get(1570238387));
        if (send || SendKeys(descriptor, descriptor.GetRegistrar().GetEncryptBaseKeys(), OptionType.EncryptBase, descriptor.GetOptions().GetEncryptBaseCode(), usb))
        {
          Logger.Succeed(send);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }

      if (flag2)
      {
        Logger.Write(StringTable.Get(1570238416));
        if (send || SendKeys(descriptor, descriptor.GetRegistrar().GetEncryptArcKeys(), OptionType.EncryptARC, descriptor.GetOptions().GetEncryptArcCode(), usb))
        {
          Logger.Succeed(send);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }

      if (flag3)
      {
        Logger.Write(StringTable.Get(1570238452));
        if (send || SendKeys(descriptor, descriptor.GetRegistrar().GetEncryptAesKeys(), OptionType.EncryptAES, descriptor.GetOptions().GetEncryptAesCode(), usb))
        {
          Logger.Succeed(send);
        }
        else
        {
          Logger.Fail();
          return false;
        }
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsGps())
    {
      Logger.Write(StringTable.Get(1570237976));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetGpsSettings(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsSignaling())
    {
      Logger.Write(StringTable.Get(1570238004));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetSignalingSystem(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    Logger.Write(StringTable.Get(1570237995));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetMenuSettings(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238026));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetAddressBook(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238077));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetRxGroups(), usb, MDCgetCount))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238100) + analogCount.ToString());
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetZones(), usb, analogCount))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238135));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetScanSettings(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    Logger.Write(StringTable.Get(1570238163));
    if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetScanList(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    if (descriptor.GetFactory().CreateDocument().SupportsRoamSettings())
    {
      Logger.Write(StringTable.Get(1570238151));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetRoamSettings(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsRoam())
    {
      Logger.Write(StringTable.Get(1570234642));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetRoamList(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsTwoToneSystem())
    {
      Logger.Write(StringTable.Get(1570234685));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetTwoToneSystem(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsTwoToneContacts())
    {
      Logger.Write(StringTable.Get(1570234702));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetTwoToneContacts(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsTwoToneProperties())
    {
      Logger.Write(StringTable.Get(1570234777));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetTwoToneProperties(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneSignal())
    {
      Logger.Write(StringTable.Get(1570234798));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneSignal(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneSequence())
    {
      Logger.Write(StringTable.Get(1570234873));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneSequences(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneEncode())
    {
      Logger.Write(StringTable.Get(1570234380));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneEncodes(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneDecode())
    {
      Logger.Write(StringTable.Get(1570234463));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneDecodes(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneAutoReply())
    {
      Logger.Write(StringTable.Get(1570234478));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneAutoReplies(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneSystem())
    {
      Logger.Write(StringTable.Get(1570234531));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneSystems(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneContacts())
    {
      Logger.Write(StringTable.Get(1570234610));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneContacts(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsFiveToneProperties())
    {
      Logger.Write(StringTable.Get(1570235139));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetFiveToneProperties(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfSignal())
    {
      Logger.Write(StringTable.Get(1570235222));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfSignal(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfEncode())
    {
      Logger.Write(StringTable.Get(1570235257));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfEncodes(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfDecode())
    {
      Logger.Write(StringTable.Get(1570235264));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfDecodes(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfAutoReply())
    {
      Logger.Write(StringTable.Get(1570235307));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfAutoReplies(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfSystem())
    {
      Logger.Write(StringTable.Get(1570235380));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfSystems(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfContacts())
    {
      Logger.Write(StringTable.Get(1570234911));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfContacts(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsDtmfProperties())
    {
      Logger.Write(StringTable.Get(1570234916));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetDtmfProperties(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsPhoneBook())
    {
      Logger.Write(StringTable.Get(1570234995));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetPhoneBook(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsUserConfig())
    {
      Logger.Write(StringTable.Get(1570234988));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().UserConfig, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsRemoteShutdown())
    {
      Logger.Write(StringTable.Get(1570235023));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().RemoteShutdown, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsEmergencyAlert())
    {
      Logger.Write(StringTable.Get(1570235094));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().EmergencyAlert, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsAutoPositionMonitor())
    {
      Logger.Write(StringTable.Get(1570235107));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().AutoPositionMonitor, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsAreaMonitor())
    {
      Logger.Write(StringTable.Get(1570235698));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().AreaMonitor, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsSentryMonitor())
    {
      Logger.Write(StringTable.Get(1570235739));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().SentryMonitor, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsMoveMonitor())
    {
      Logger.Write(StringTable.Get(1570235748));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().MoveMonitor, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsPatrol())
    {
      Logger.Write(StringTable.Get(1570235789));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().Patrol, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsRfid())
    {
      Logger.Write(StringTable.Get(1570235820));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetExtendedSettings().Rfid, usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    if (descriptor.GetFactory().CreateDocument().SupportsVirtualCluster())
    {
      Logger.Write(StringTable.Get(1570235851));
      if (send || SendSettings(descriptor, descriptor.GetRegistrar().GetVirtualCluster(), usb))
      {
        Logger.Succeed(send);
      }
      else
      {
        Logger.Fail();
        return false;
      }
    }

    // Отправить код доступа
    Logger.Write(StringTable.Get(1570235877));
    if (send || SendPassword(descriptor.GetRegistrar().GetRadioSettings()?.GetPassword(), usb))
    {
      Logger.Succeed(send);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // Завершение передачи
    if (SendStartFrame(usb))
    {
      Logger.Complete();
      return true;
    }
    return false;
  }

  /// <summary>Сравнить коды функций двух комплексов</summary>
  /// <param name="v1">Комплекс 1</param>
  /// <param name="v2">Комплекс 2</param>
  /// <param name="mark">Выбор текста для функции переворота</param>
  /// <param name="showErrorMessageBox">Пропускать ли проверку роуминга</param>
  /// <param name="msg">Информация о проблемах</param>
  /// <returns>Совместимы ли комплексы</returns>
  public static bool CompareRadioCodes(ServiceProfile v1, ServiceProfile v2, bool mark, bool showErrorMessageBox, out string msg)
  {
    msg = string.Empty;

    byte[] buffer0 = System.Text.Encoding.ASCII.GetBytes(v1.Code);
    byte[] buffer1 = System.Text.Encoding.ASCII.GetBytes(v2.Code);
    Logger.Write(string.Format(StringTable.Get(1570235416),
      v1.Code, v2.Code,
      buffer0[0], buffer0[1],
      buffer1[0], buffer1[1]));
    if (buffer0[0] == buffer1[0] && buffer0[1] == buffer1[1])
    {
      return true;
    }

    // Не полностью совпадают
    // Основная функция проверки
    if (v1.GPSFunction && !v2.GPSFunction)
    {
      msg = string.Format(ResourceText.Get(5694), StringTable.Get(1570189533));
      return false;
    }
    if (v1.RecordFunction && !v2.RecordFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1878));
      return false;
    }
    if (v1.UpendFunction && !v2.UpendFunction)
    {
      if (mark)
      {
        msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1943));
      }
      else
      {
        msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1903));
      }
      return false;
    }
    if (v1.WorkAloneFunction && !v2.WorkAloneFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1898));
      return false;
    }
    if (!showErrorMessageBox && v1.RoamFunction && !v2.RoamFunction)
    {
      msg = string.Format(ResourceText.Get(5694), ResourceText.Get(1328));
      return false;
    }

    // Детальная проверка
    if ((buffer0[0] & buffer1[0]) == buffer1[0] &&
      (buffer0[1] & buffer1[1]) == buffer1[1])
    {
      return true;
    }
    msg = string.Format(StringTable.Get(1570235466),
      ResourceText.Get(5686),
      DescribeMissingFunctions(v1, v2, mark),
      ResourceText.Get(5687)
      );
    return false;
  }

  /// <summary>Перечислить отсутствующие функции</summary>
  /// <param name="v1">Комплекс 1</param>
  /// <param name="v2">Комплекс 2</param>
  /// <param name="mark">Выбор текста для функции переворота</param>
  /// <returns>Отличия информации о радиостанции</returns>
  private static string DescribeMissingFunctions(ServiceProfile v1, ServiceProfile v2, bool mark)
  {
    string msg = string.Empty;

    if (v2.GPSFunction)
    {
      if (!v1.GPSFunction)
      {
        msg += ResourceText.Get(4614) + StringTable.Get(1570235516);
      }
    }
    if (v2.RecordFunction && !v1.RecordFunction)
    {
      msg += ResourceText.Get(4615) + StringTable.Get(1570235516);
    }
    if (v2.UpendFunction && !v1.UpendFunction)
    {
      if (mark)
      {
        msg += ResourceText.Get(4623) + StringTable.Get(1570235516);
      }
      else
      {
        msg += ResourceText.Get(4616) + StringTable.Get(1570235516);
      }
    }
    if (v2.WorkAloneFunction && !v1.WorkAloneFunction)
    {
      msg += ResourceText.Get(4617) + StringTable.Get(1570235516);
    }
    if (v2.RoamFunction && !v1.RoamFunction)
    {
      msg += ResourceText.Get(1328) + StringTable.Get(1570235516);
    }

    return msg.TrimEnd(new char[] { '、' });
  }

  /// <summary>Записать настройки переключателя USB</summary>
  /// <param name="form">Форма</param>
  /// <param name="descriptor">Контекст приложения</param>
  /// <param name="x">Экземпляр USB</param>
  /// <returns>Успешно ли завершилось</returns>
  public static bool WriteConfigOnly(System.Windows.Forms.Form form, AppContext descriptor, BFDX.IO.USB.ProUSB x)
  {
    Logger.Write(StringTable.Get(1570235493));
    if (SendUsbSwitch(descriptor.GetRegistrar().GetUsbSwitch(), x))
    {
      Logger.Succeed(false);
    }
    else
    {
      Logger.Fail();
      return false;
    }

    // Проверка успешности
    if (SendStartFrame(x))
    {
      Logger.Complete();
      MessageBoxes.ShowMessage(form, ResourceText.Get(5684));
      return true;
    }
    return false;
  }

  /// <summary>Отправить данные обновления</summary>
  /// <param name="form">Форма</param>
  /// <param name="data">Отправляемые данные</param>
  /// <param name="x">Экземпляр USB</param>
  /// <param name="backGroundWorker">Фоновый процесс для отчёта о ходе</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool UploadData(System.Windows.Forms.Form form, byte[] data, BFDX.IO.USB.ProUSB x, BackgroundWorker backGroundWorker)
  {
    byte[] buffer = new byte[4];
    byte[] by = ByteReader.GetBytes(data.Length);
    by.CopyTo(buffer, 0);

    if (Write(x, buffer, true) && ReadAck(x))
    {
      // Начать отправку
      int cursoreOn = 0;
      while (cursoreOn < data.Length)
      {
        int count;
        // Приготовиться к отправке
        if (data.Length - cursoreOn < 256)
        {
          count = data.Length - cursoreOn;
        }
        else
        {
          count = 256;
        }

        buffer = new byte[count + 2];
        by = ByteReader.GetBytes((short)count);
        by.CopyTo(buffer, 0);
        Array.Copy(data, cursoreOn, buffer, 2, count);

        // Отправить
        if (Write(x, buffer, true) && ReadAck(x))
        {
          cursoreOn += count;
          backGroundWorker.ReportProgress(cursoreOn * 100 / data.Length);
        }
        else
        {
          return false;
        }
      }

      // Завершение отправки обновления
      SendStartFrame(x);
      MessageBoxes.ShowMessage(form, ResourceText.Get(5632));
      return true;
    }
    return false;
  }

  /// <summary>Отправить прошивку блоками</summary>
  /// <param name="data">Отправляемые данные</param>
  /// <param name="firmwareVersion">Версия прошивки</param>
  /// <param name="x">Экземпляр USB</param>
  /// <param name="worker">Фоновый процесс для отчёта о ходе</param>
  /// <param name="device">Смещение в общем объёме</param>
  /// <param name="app">Общий объём</param>
  /// <param name="stage1">Первый этап</param>
  /// <returns>Успешно ли закончилось</returns>
  internal static bool UploadBlocks(byte[] data, int firmwareVersion, BFDX.IO.USB.ProUSB x,
    BackgroundWorker worker, long device, long app, bool stage1)
  {
    byte[] buffer;

    int totalStep;
    bool refreshErase = true;

    // Рассчитать количество шагов
    totalStep = data.Length / 4096 * 30;

    // Количество ожиданий при очистке памяти
    int indexNow;
    if (stage1)
    {
      indexNow = 8;
    }
    else
    {
      if (totalStep == 0)
      {
        indexNow = 1;
      }
      else
      {
        indexNow = totalStep / 1000;
        int restStep = totalStep % 1000;

        if (restStep != 0)
        {
          indexNow++;
        }
        indexNow++;
      }
    }

    // Отправить размер
    buffer = new byte[4];
    byte[] by = ByteReader.GetBytes(data.Length);
    by.CopyTo(buffer, 0);
    bool succeed = Write(x, buffer, true);

    if (succeed && ReadAck(x))
    {
      // Начать отправку
      int cursoreOn = 0;
      while (cursoreOn < data.Length)
      {
        bool done = false;
        int count;
        // Приготовиться к отправке
        if (data.Length - cursoreOn < 1008)
        {
          count = data.Length - cursoreOn;
        }
        else
        {
          count = 1008;
        }

        buffer = new byte[count + 2];
        by = ByteReader.GetBytes((short)count);
        by.CopyTo(buffer, 0);
        Array.Copy(data, cursoreOn, buffer, 2, count);

        // Отправить
        succeed = Write(x, buffer, true);
        if (succeed)
        {
          // Очистить чип памяти
          if (refreshErase)
          {
            refreshErase = false;

            // Уведомить о начале очистки памяти
            worker.ReportProgress(255, StringTable.Get(1570235550));
            done = WaitForAck(x, indexNow);
          }
          else
          {
            // Обычный шаг
            done = ReadAck(x);
          }
        }
        worker.ReportProgress(255, StringTable.Get(1570235525));

        if (done)
        {
          cursoreOn += count;

          int progress;
          if (device == app)
          {
            progress = (int)(100 * cursoreOn / app);
          }
          else
          {
            progress = (int)(100 * cursoreOn / app + 100L * device / app);
          }

          // Сообщить о ходе
          worker.ReportProgress(progress, StringTable.Get(1570235525));
        }
        else
        {
          SendStartFrame(x);
          return false;
        }
      }

      // Уведомить об успешном выполнении
      int index;
      if (device == app)
      {
        index = 100;
      }
      else
      {
        index = (int)(100L * (data.Length + device) / app);
      }
      worker.ReportProgress(index, StringTable.Get(1570235525));

      return true;
    }
    else if (succeed)
    {
      SendStartFrame(x);
      return false;
    }
    return false;
  }

  /// <summary>Проверять, доступно ли обновление прошивки</summary>
  /// <param name="version">Версия комплекса</param>
  /// <returns>Можно ли обновлять прошивку</returns>
  internal static bool IsSupportedVersion(System.Version version)
  {
    if (version == null)
    {
      return false;
    }
    System.Version VERSION_YIN_893 = new System.Version(StringTable.Get(1570235568));
    System.Version VERSION_BIAN_89 = new System.Version(StringTable.Get(1570235580));
    System.Version VERSION_M_DC_12 = new System.Version(StringTable.Get(1570235566));
    System.Version VERSION_DC2004 = new System.Version(StringTable.Get(1570235610));
    System.Version VERSION_DC2008 = new System.Version(StringTable.Get(1570235588));

    if (version == VERSION_M_DC_12)
    { return true; }
    if (version >= VERSION_YIN_893 || version == VERSION_DC2004 || version >= VERSION_BIAN_89 || version == VERSION_DC2008)
    {
      return true;
    }
    return false;
  }
}
