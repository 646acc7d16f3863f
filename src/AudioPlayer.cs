/*
 * Plays one audio file through a BASS stream handle, where 0 means nothing is open. Setting
 * FilePath frees the old stream, opens the new file and reapplies the stored volume, tempo and
 * pitch, so those settings carry over to each new file. The other members pass the handle to BASS
 * and convert its byte positions to seconds.
 */
using System;
using Un4seen.Bass;

namespace StepViewer {
	/// <summary>
	/// BASSで音楽ファイルを再生するプレーヤー
	/// </summary>
	internal class AudioPlayer : IAudioPlayer {
		private int stream = 0;
		private string filePath;
		private float volume = 1f;
		private float tempoPercent = 100f;
		private bool tempoWithoutPitch = false;

		/// <summary>
		/// 設定すると、それまでのストリームを解放してファイルを開く
		/// </summary>
		public string FilePath {
			get { return filePath; }
			set {
				freeStream();
				filePath = value;
				// BASS returns 0 when the file cannot be opened, which leaves CanPlay false.
				stream = Bass.BASS_StreamCreateFile(value, 0, 0, BASSFlag.BASS_DEFAULT);
				applyAttributes();
			}
		}

		public bool CanPlay { get { return stream != 0; } }

		/// <summary>
		/// 同じファイル・同じ設定の別プレーヤー（音を重ねて鳴らすため）
		/// </summary>
		public AudioPlayer ThinClone() {
			// The settings are copied before FilePath is assigned, because the FilePath setter's
			// applyAttributes call is what applies them to the new stream.
			AudioPlayer clone = new AudioPlayer();
			clone.volume = volume;
			clone.tempoPercent = tempoPercent;
			clone.tempoWithoutPitch = tempoWithoutPitch;
			clone.FilePath = filePath;
			return clone;
		}

		public void Play() {
			Bass.BASS_ChannelPlay(stream, false);
		}

		public void Pause() {
			Bass.BASS_ChannelPause(stream);
		}

		public void Stop() {
			Bass.BASS_ChannelStop(stream);
			// Rewinding makes the next Play start from the beginning.
			Bass.BASS_ChannelSetPosition(stream, 0L);
		}

		/// <summary>
		/// 先頭から再生しなおす
		/// </summary>
		public void RestartPlay() {
			Bass.BASS_ChannelPlay(stream, true);
		}

		public PlayState State {
			get {
				// Any activity other than playing or paused reads as Stopped.
				switch (Bass.BASS_ChannelIsActive(stream)) {
					case BASSActive.BASS_ACTIVE_PLAYING:
						return PlayState.Playing;
					case BASSActive.BASS_ACTIVE_PAUSED:
						return PlayState.Paused;
					default:
						return PlayState.Stopped;
				}
			}
		}

		public double CurrentTime {
			get { return Bass.BASS_ChannelBytes2Seconds(stream, Bass.BASS_ChannelGetPosition(stream)); }
			set { Bass.BASS_ChannelSetPosition(stream, Bass.BASS_ChannelSeconds2Bytes(stream, value)); }
		}

		public double Duration {
			get { return Bass.BASS_ChannelBytes2Seconds(stream, Bass.BASS_ChannelGetLength(stream)); }
		}

		public float Volume {
			get { return volume; }
			set {
				volume = value;
				applyAttributes();
			}
		}

		/// <summary>
		/// 再生速度（100で等速）
		/// </summary>
		public float TempoPercent {
			get { return tempoPercent; }
			set {
				tempoPercent = value;
				applyAttributes();
			}
		}

		/// <summary>
		/// trueなら速度を変えても音程を保つ
		/// </summary>
		public bool TempoWithoutPitch {
			get { return tempoWithoutPitch; }
			set {
				tempoWithoutPitch = value;
				applyAttributes();
			}
		}

		private void applyAttributes() {
			Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_VOL, volume);
			// The tempo attribute is a change in percent around 0, so 100 maps to 0 and 150 to
			// +50. The pitch shift is 12·log2(tempo/100) semitones: 200 gives +12, 50 gives −12
			// and 100 gives 0.
			Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_TEMPO, tempoPercent - 100);
			// 音程を保たないときは、速度に合わせて音程も変える（半音単位）
			Bass.BASS_ChannelSetAttribute(stream, BASSAttribute.BASS_ATTRIB_TEMPO_PITCH,
				tempoWithoutPitch ? 0 : (float)(12 * Math.Log(tempoPercent / 100, 2)));
		}

		private void freeStream() {
			// Resetting to 0 makes a repeated call do nothing and makes CanPlay report false.
			if (stream != 0) {
				Bass.BASS_StreamFree(stream);
				stream = 0;
			}
		}

		public void Dispose() {
			freeStream();
		}
	}
}
