/*
 * Checks AudioPlayer against real Ogg, MP3 and WAV data. A good file opens with CanPlay true and a
 * duration, a missing or bad file leaves CanPlay false, and play, pause, stop, restart and clone
 * move the state and position as expected.
 */
using System;
using System.IO;
using Xunit;

namespace StepViewer.Tests {
	public class AudioPlayerTests {
		static string write(string name, byte[] data) {
			string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + name);
			File.WriteAllBytes(path, data);
			return path;
		}

		/// <summary>
		/// 16bitステレオ44100Hzの無音WAV
		/// </summary>
		internal static byte[] wave(int seconds) {
			// 44100 frames of 2 channels × 2 bytes make 176400 bytes per second, so wave(3) writes
			// 529200 data bytes.
			int size = 44100 * 4 * seconds;
			var ms = new MemoryStream();
			var w = new BinaryWriter(ms);
			// The RIFF size counts the 36 header bytes that follow it (WAVE, the 24-byte fmt chunk
			// and the data chunk header) plus the data.
			w.Write("RIFF".ToCharArray()); w.Write(36 + size); w.Write("WAVE".ToCharArray());
			w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write((short)2); w.Write(44100); w.Write(44100 * 4); w.Write((short)4); w.Write((short)16);
			w.Write("data".ToCharArray()); w.Write(size); w.Write(new byte[size]);
			return ms.ToArray();
		}

		[Theory]
		[InlineData(".ogg")]
		[InlineData(".mp3")]
		[InlineData(".wav")]
		public void RealFilesOpenWithTheirLength(string extension) {
			byte[] data = extension == ".ogg" ? AppResource.assist_tick : extension == ".mp3" ? AppResource.metronome : wave(3);
			// Both bundled sounds are expected to last about 0.2 s, within 0.06 s either way.
			double expected = extension == ".wav" ? 3 : 0.2;
			using (var player = new AudioPlayer()) {
				player.FilePath = write(extension, data);
				Assert.True(player.CanPlay);
				Assert.InRange(player.Duration, expected - 0.06, expected + 0.06);
				Assert.Equal(PlayState.Stopped, player.State);
			}
		}

		[Fact]
		public void MissingOrBrokenFilesCannotPlay() {
			using (var player = new AudioPlayer()) {
				player.FilePath = Path.Combine(Path.GetTempPath(), "no such file.ogg");
				Assert.False(player.CanPlay);
				player.FilePath = write(".mp3", System.Text.Encoding.ASCII.GetBytes("this is not audio at all"));
				Assert.False(player.CanPlay);
				// The first four bytes pass the format check, but the rest cannot be decoded, so
				// opening fails.
				player.FilePath = write(".ogg", new byte[] { (byte)'O', (byte)'g', (byte)'g', (byte)'S', 1, 2, 3 });
				Assert.False(player.CanPlay);
			}
		}

		[Fact]
		public void StopAndRestartPlayStartAgainFromTheBeginning() {
			using (var player = new AudioPlayer()) {
				player.FilePath = write(".wav", wave(60));
				player.CurrentTime = 30;
				player.Play();
				Assert.Equal(PlayState.Playing, player.State);
				player.Pause();
				Assert.Equal(PlayState.Paused, player.State);
				Assert.True(player.CurrentTime >= 30);

				player.Stop();
				Assert.Equal(PlayState.Stopped, player.State);
				Assert.Equal(0d, player.CurrentTime);

				player.CurrentTime = 30;
				player.RestartPlay();
				Assert.Equal(PlayState.Playing, player.State);
				// RestartPlay ignores the position that was set and plays from 0, so the time read
				// just after it is below 30.
				Assert.True(player.CurrentTime < 30);

				var clone = player.ThinClone();
				Assert.True(clone.CanPlay);
				Assert.Equal(player.Duration, clone.Duration);
				clone.Dispose();
			}
		}
	}
}
