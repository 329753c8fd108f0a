namespace Interop
{
	using System;
	using System.IO;
	using System.Net;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Text;
	using System.Xml;
	using LicenseFlags = Interop.WriteOptions; using LicenseEdition = Interop.SettingFlags; using OptionalParts = Interop.LicenseUsage; using PlatformKind = Interop.FlagKind2; using ProtectionLevel = Interop.MonitorFlags; using ActivationResult = Interop.ChoiceMode;

	internal sealed partial class BinaryEncoder
	{
		public ActivationResult RequestActivation(string licenseKey, string details)
		{
			try
			{
				if (!IsKeyValid(licenseKey))
				{
					return ActivationResult.Fallback;
				}

				string[] paramNames;
				string[] paramValues;
				string response;

				paramNames = new string[4]
				{
					StringResources.GetString(41080),
					StringResources.GetString(40960),
					StringResources.GetString(41093),
					StringResources.GetString(40995)
				};
				paramValues = new string[4]
				{
					ProtectString(licenseKey),
					Utf8Converter.ToText(GetMachineCode()),
					ProtectString(details),
					AppSuffix
				};

				response = PostRequest(StringResources.GetString(41110), paramNames, paramValues);
				response = UnprotectString(response);

				if (response != null && response.Length > 0)
				{
					set_LicenseKey(response);
					return ActivationResult.Default;
				}
			}
			catch (Exception ex)
			{
				ErrorLog[Features.Write] = ex;
			}

			return ActivationResult.Alternate;
		}

		public void ConfigureRequest(HttpWebRequest request)
		{
		}

		[MethodImpl(MethodImplOptions.PreserveSig)]
		public string PostRequest(string path, string[] names, string[] values)
		{
			if (LicensedTo == null || LicensedTo.Length == 0)
				throw ExceptionFactory.Create(StringResources.GetString(41139));

			string url = Validator.CombineUrl(LicensedTo, path);
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			ConfigureRequest(request);
			request.Method = StringResources.GetString(41341);
			request.ContentType = StringResources.GetString(41350);

			string postData = Validator.BuildQuery(names, values);
			byte[] body = Encoding.ASCII.GetBytes(postData);
			request.ContentLength = body.Length;

			Stream requestStream;
			if (body.Length > 0)
			{
				requestStream = request.GetRequestStream();
				requestStream.Write(body, 0, body.Length);
				requestStream.Close();
			}

			WebResponse response = request.GetResponse();
			StreamReader reader = new StreamReader(response.GetResponseStream());
			string result = reader.ReadToEnd();

			if (result.Length > 0)
			{
				try
				{
					XmlDocument document = new XmlDocument();
					document.LoadXml(result);
					result = document.DocumentElement.InnerText;
				}
				catch
				{
					throw new Exception(StringResources.GetString(41417));
				}
			}

			if (result.StartsWith(StringResources.GetString(41450)))
				throw new Exception(result.Substring(StringResources.GetString(41450).Length));

			return result;
		}

		public bool IsEnabled
		{
			get
			{
				Validate();
				return (Access & LicenseFlags.Bit3) != 0;
			}
			set
			{
				if (!Initialized)
					throw ExceptionFactory.Create(StringResources.GetString(39254));

				if (value)
				{
					Access |= LicenseFlags.Bit3;
					return;
				}

				Access &= ~LicenseFlags.Bit3;
			}
		}

		internal void Deserialize(byte[] data)
		{
			int offset = 0;

			Access = (LicenseFlags)BitConverter.ToUInt32(data, offset);
			offset += 4;

			Level = LicenseEdition.None;
			if ((Access & LicenseFlags.Bit0) != 0)
			{
				Level = (LicenseEdition)BitConverter.ToUInt32(data, offset);
				offset += 4;
			}

			IssuedOn = DateTime.MinValue;
			if ((Access & LicenseFlags.Bit4) != 0)
			{
				long issuedTicks = BitConverter.ToInt64(data, offset);
				IssuedOn = new DateTime(issuedTicks);
				offset += 8;
			}

			ExpiresOn = DateTime.MaxValue;
			if ((Access & LicenseFlags.Bit5) != 0)
			{
				long expiresTicks = BitConverter.ToInt64(data, offset);
				ExpiresOn = new DateTime(expiresTicks);
				offset += 8;
			}

			Challenge = null;
			if ((Access & LicenseFlags.Bit6) != 0)
			{
				int challengeLength = BitConverter.ToInt16(data, offset);
				offset += 2;
				Challenge = new byte[challengeLength];
				Array.Copy(data, offset, Challenge, 0, challengeLength);
				offset += challengeLength;
			}

			SecondaryValue = 32767;
			if ((Access & LicenseFlags.Bit8) != 0)
			{
				SecondaryValue = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			TertiaryValue = 32767;
			if ((Access & LicenseFlags.Bit9) != 0)
			{
				TertiaryValue = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			QuaternaryValue = 32767;
			if ((Access & LicenseFlags.Bit10) != 0)
			{
				QuaternaryValue = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			QuinaryValue = 32767;
			if ((Access & LicenseFlags.Bit11) != 0)
			{
				QuinaryValue = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			Duration = 32767;
			if ((Access & LicenseFlags.Bit13) != 0)
			{
				Duration = data[offset];
				offset++;
			}

			MaxUsers = 32767;
			if ((Access & LicenseFlags.Bit14) != 0)
			{
				MaxUsers = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			PrimaryValue = 32767;
			if ((Access & LicenseFlags.Bit15) != 0)
			{
				PrimaryValue = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			FormatVersion = 1;
			if ((Access & LicenseFlags.Bit16) != 0)
			{
				FormatVersion = BitConverter.ToInt16(data, offset);
				offset += 2;
			}

			DefaultSettingsText = string.Empty;
			if ((Access & LicenseFlags.Bit7) != 0)
			{
				int settingsLength = BitConverter.ToUInt16(data, offset);
				offset += 2;
				if (settingsLength > 0)
				{
					DefaultSettingsText = Encoding.UTF8.GetString(data, offset, settingsLength);
					offset += settingsLength;
				}
			}

			Key = null;
			if ((Access & LicenseFlags.Bit3) != 0 && (Access & LicenseFlags.Bit27) == 0)
			{
				int keyBits = DataProtector.GetKeySizeInBits(Entropy);
				Key = new byte[keyBits / 8];
				Array.Copy(data, offset, Key, 0, keyBits / 8);
				offset += keyBits / 8;
			}

			AssemblyIdentity2 = null;
			if ((Access & LicenseFlags.Bit19) != 0)
			{
				AssemblyIdentity2 = new AssemblyName();
				MemoryStream stream = new MemoryStream(data, offset, data.Length - offset, false);
				BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
				OptionalPartsValue = (OptionalParts)reader.ReadByte();
				if ((OptionalPartsValue & OptionalParts.Name) != 0)
					AssemblyIdentity2.Name = reader.ReadString();

				int major = int.MaxValue;
				int minor = int.MaxValue;
				int build = int.MaxValue;
				int revision = int.MaxValue;
				if ((OptionalPartsValue & OptionalParts.Major) != 0)
					major = reader.ReadInt32();
				if ((OptionalPartsValue & OptionalParts.Minor) != 0)
					minor = reader.ReadInt32();
				if ((OptionalPartsValue & OptionalParts.Build) != 0)
					build = reader.ReadInt32();
				if ((OptionalPartsValue & OptionalParts.Revision) != 0)
					revision = reader.ReadInt32();
				AssemblyIdentity2.Version = new Version(major, minor, build, revision);

				if ((OptionalPartsValue & OptionalParts.PublicKeyToken) != 0)
				{
					byte[] token = reader.ReadBytes(8);
					if (token != null)
						AssemblyIdentity2.SetPublicKeyToken(token);
				}

				offset += (int)stream.Position;
			}

			Label = null;
			if ((Access & LicenseFlags.Bit22) != 0)
			{
				int labelLength = BitConverter.ToUInt16(data, offset);
				offset += 2;
				if (labelLength > 0)
				{
					Label = Encoding.UTF8.GetString(data, offset, labelLength);
					offset += labelLength;
				}
			}

			Bits = null;
			if ((Access & LicenseFlags.Bit23) != 0)
			{
				int bitsLength = data[offset];
				offset++;
				Bits = new byte[bitsLength];
				Buffer.BlockCopy(data, offset, Bits, 0, bitsLength);
				offset += bitsLength;
				if ((Access & LicenseFlags.Bit0) == 0)
					Level = Validator.GetEdition(Bits);
			}
			else if ((int)Level != 0)
			{
				Bits = BitConverter.GetBytes((uint)Level);
			}

			TrialLength = default(TimeSpan);
			if ((Access & LicenseFlags.Bit26) != 0)
			{
				TrialLength = new TimeSpan(BitConverter.ToInt64(data, offset));
				offset += 8;
			}

			ProductName = null;
			if ((Access & LicenseFlags.Bit27) != 0)
			{
				int nameLength = BitConverter.ToUInt16(data, offset);
				offset += 2;
				if (nameLength > 0)
				{
					ProductName = Encoding.UTF8.GetString(data, offset, nameLength);
					offset += nameLength;
				}
			}

			Interval = 0;
			if ((Access & LicenseFlags.Bit29) != 0)
			{
				Interval = BitConverter.ToInt32(data, offset);
				offset += 4;
			}

			Platform = PlatformKind.Flag0;
			if ((Access & LicenseFlags.Bit30) != 0)
			{
				Platform = (PlatformKind)data[offset];
				offset++;
			}

			flags = ProtectionLevel.None;
			if ((Access & LicenseFlags.Bit31) != 0)
			{
				flags = (ProtectionLevel)data[offset];
				offset++;
			}

			expiresAt = DateTime.MaxValue;
			if ((flags & ProtectionLevel.HasExpiry) != 0)
			{
				long expiryTicks = BitConverter.ToInt64(data, offset);
				expiresAt = new DateTime(expiryTicks);
				offset += 8;
			}

			payload = null;
			if ((flags & ProtectionLevel.HasPayload) != 0)
			{
				int payloadLength = BitConverter.ToInt16(data, offset);
				offset += 2;
				payload = new byte[payloadLength];
				Array.Copy(data, offset, payload, 0, payloadLength);
				offset += payloadLength;
			}

			entropyBytes = data;
		}

		public string Product
		{
			get
			{
				Validate();
				return ProductName;
			}
		}
	}
}
