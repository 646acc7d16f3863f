// Stand-in for the BASS audio library (namespace Un4seen.Bass), which no registry serves and
// which drives a sound device these machines do not have. Only the members AudioPlayer calls are
// here. A stream opens the real file and reads its real length (Ogg Vorbis through NVorbis, MP3
// through NLayer, WAV from its RIFF header) and refuses a file it cannot read. Its position is a
// clock that runs while it plays, at the tempo set, and stops at the end. Volume and pitch reach
// no device.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Un4seen.Bass {
	public enum BASSFlag {
		BASS_DEFAULT = 0,
	}

	public enum BASSActive {
		BASS_ACTIVE_STOPPED = 0,
		BASS_ACTIVE_PLAYING = 1,
		BASS_ACTIVE_PAUSED = 3,
	}

	public enum BASSAttribute {
		BASS_ATTRIB_VOL = 2,
		/// <summary>Tempo change in percent (0 is the normal speed).</summary>
		BASS_ATTRIB_TEMPO = 0x10000,
		/// <summary>Pitch change in semitones.</summary>
		BASS_ATTRIB_TEMPO_PITCH = 0x10001,
	}

	public static class Bass {
		private class Channel {
			public double Length;
			public int BytesPerSecond;
			public BASSActive Active = BASSActive.BASS_ACTIVE_STOPPED;
			public double Rate = 1;
			private double position;
			private readonly Stopwatch clock = new Stopwatch();

			public double Position {
				get {
					double p = position + clock.Elapsed.TotalSeconds * Rate;
					if (clock.IsRunning && p >= Length) {
						clock.Reset();
						position = p = Length;
						Active = BASSActive.BASS_ACTIVE_STOPPED;
					}
					return p;
				}
				set {
					position = Math.Max(0, Math.Min(value, Length));
					if (clock.IsRunning) {
						clock.Restart();
					}
				}
			}

			public void Run(bool running) {
				position = Position;
				clock.Reset();
				if (running) {
					clock.Start();
				}
			}
		}

		private static readonly Dictionary<int, Channel> channels = new Dictionary<int, Channel>();
		private static int lastHandle = 0;

		private static Channel get(int handle) {
			Channel c;
			channels.TryGetValue(handle, out c);
			return c;
		}

		/// <summary>
		/// Opens a file as a stream. Returns its handle, or 0 when the file is missing or cannot be
		/// decoded.
		/// </summary>
		public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags) {
			Channel c = new Channel();
			try {
				byte[] head = new byte[4];
				using (FileStream fs = File.OpenRead(file)) {
					fs.Read(head, 0, 4);
				}
				switch (Encoding.ASCII.GetString(head)) {
					case "OggS":
						using (var reader = new NVorbis.VorbisReader(file)) {
							c.Length = reader.TotalTime.TotalSeconds;
							c.BytesPerSecond = reader.SampleRate * reader.Channels * 2;
						}
						break;
					case "RIFF":
						readWave(file, c);
						break;
					default:
						using (var mpeg = new NLayer.MpegFile(file)) {
							c.Length = mpeg.Duration.TotalSeconds;
							c.BytesPerSecond = mpeg.SampleRate * mpeg.Channels * 2;
						}
						break;
				}
			} catch (Exception) {
				return 0;
			}
			if (!(c.Length > 0) || c.BytesPerSecond <= 0) {
				return 0;
			}
			lock (channels) {
				channels[++lastHandle] = c;
				return lastHandle;
			}
		}

		/// <summary>
		/// Reads the format and data chunks of a RIFF WAVE file.
		/// </summary>
		private static void readWave(string file, Channel c) {
			using (BinaryReader r = new BinaryReader(File.OpenRead(file))) {
				r.ReadBytes(8);
				if (Encoding.ASCII.GetString(r.ReadBytes(4)) != "WAVE") {
					return;
				}
				while (r.BaseStream.Position + 8 <= r.BaseStream.Length) {
					string id = Encoding.ASCII.GetString(r.ReadBytes(4));
					int size = r.ReadInt32();
					long next = r.BaseStream.Position + size + (size & 1);
					if (id == "fmt ") {
						r.ReadInt16();
						r.ReadInt16();
						r.ReadInt32();
						c.BytesPerSecond = r.ReadInt32();
					} else if (id == "data" && c.BytesPerSecond > 0) {
						c.Length = (double)size / c.BytesPerSecond;
						return;
					}
					r.BaseStream.Position = next;
				}
			}
		}

		public static bool BASS_StreamFree(int handle) {
			lock (channels) {
				return channels.Remove(handle);
			}
		}

		/// <summary>
		/// Starts the stream's clock, from the start when restart is true.
		/// </summary>
		public static bool BASS_ChannelPlay(int handle, bool restart) {
			lock (channels) {
				Channel c = get(handle);
				if (c == null) {
					return false;
				}
				if (restart) {
					c.Position = 0;
				}
				c.Run(true);
				c.Active = BASSActive.BASS_ACTIVE_PLAYING;
				return true;
			}
		}

		public static bool BASS_ChannelPause(int handle) {
			return halt(handle, BASSActive.BASS_ACTIVE_PAUSED);
		}

		public static bool BASS_ChannelStop(int handle) {
			return halt(handle, BASSActive.BASS_ACTIVE_STOPPED);
		}

		private static bool halt(int handle, BASSActive active) {
			lock (channels) {
				Channel c = get(handle);
				if (c == null) {
					return false;
				}
				c.Run(false);
				c.Active = active;
				return true;
			}
		}

		public static BASSActive BASS_ChannelIsActive(int handle) {
			lock (channels) {
				Channel c = get(handle);
				if (c == null) {
					return BASSActive.BASS_ACTIVE_STOPPED;
				}
				// Reading the position stops a stream that has reached its end.
				_ = c.Position;
				return c.Active;
			}
		}

		public static long BASS_ChannelGetLength(int handle) {
			lock (channels) {
				Channel c = get(handle);
				return c == null ? -1 : BASS_ChannelSeconds2Bytes(handle, c.Length);
			}
		}

		public static long BASS_ChannelGetPosition(int handle) {
			lock (channels) {
				Channel c = get(handle);
				return c == null ? -1 : BASS_ChannelSeconds2Bytes(handle, c.Position);
			}
		}

		public static bool BASS_ChannelSetPosition(int handle, long pos) {
			lock (channels) {
				Channel c = get(handle);
				if (c == null) {
					return false;
				}
				c.Position = BASS_ChannelBytes2Seconds(handle, pos);
				return true;
			}
		}

		public static double BASS_ChannelBytes2Seconds(int handle, long pos) {
			lock (channels) {
				Channel c = get(handle);
				return c == null || pos < 0 ? -1 : (double)pos / c.BytesPerSecond;
			}
		}

		public static long BASS_ChannelSeconds2Bytes(int handle, double secs) {
			lock (channels) {
				Channel c = get(handle);
				return c == null ? -1 : (long)(secs * c.BytesPerSecond);
			}
		}

		/// <summary>
		/// Sets an attribute. A tempo change makes the clock run at that rate from now on; volume and
		/// pitch reach no device.
		/// </summary>
		public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value) {
			lock (channels) {
				Channel c = get(handle);
				if (c == null) {
					return false;
				}
				if (attrib == BASSAttribute.BASS_ATTRIB_TEMPO) {
					c.Run(c.Active == BASSActive.BASS_ACTIVE_PLAYING);
					c.Rate = 1 + value / 100.0;
				}
				return true;
			}
		}
	}
}
