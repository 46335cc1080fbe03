/*
 * Loads every sound effect into an array indexed by SoundName, plays them as tracked instances,
 * and drives looping background music through MediaPlayer. LoadSounds must run before PlaySound,
 * which indexes the array directly. Each PlaySound call adds an instance to a shared list that
 * Update prunes of stopped instances, so Update has to run regularly or the list reaches its cap
 * and new sounds are dropped. The pause, resume and dispose methods act on that same list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

namespace GalacticThunder
{
    internal static class AudioManager
    {
        /// <summary>
        /// Filled by LoadSounds in the same order as the SoundName members, so (int)name picks the
        /// matching effect; the two orders must stay in step.
        /// </summary>
        private static SoundEffect[] sounds;
        /// <summary>
        /// Next large explosion variant to play, cycling 1 through 5.
        /// </summary>
        private static int largeExplosionCycle = 1;

        /// <summary>
        /// Every instance started by PlaySound until Update or DisposeAllSounds disposes and
        /// removes it.
        /// </summary>
        private static List<SoundEffectInstance> instances = new List<SoundEffectInstance>();
        /// <summary>
        /// Song that ResumeMusic starts again when music is not paused; callers assign it.
        /// </summary>
        public static Song activeSong;

        public static void LoadSounds(ContentManager content)
        {
            sounds = new SoundEffect[]
            {
                content.Load<SoundEffect>("Sound/snd_BombLaunch"),
                content.Load<SoundEffect>("Sound/snd_BombShardFire"),
                content.Load<SoundEffect>("Sound/snd_BulletFire"),
                content.Load<SoundEffect>("Sound/snd_MoneyPickup"),
                content.Load<SoundEffect>("Sound/snd_MenuSelect"),
                content.Load<SoundEffect>("Sound/snd_HealthUp"),
                content.Load<SoundEffect>("Sound/snd_ShieldUp"),
                content.Load<SoundEffect>("Sound/snd_MenuError"),
                content.Load<SoundEffect>("Sound/snd_LargeExplosion"),
                content.Load<SoundEffect>("Sound/snd_LargeExplosionTwo"),
                content.Load<SoundEffect>("Sound/snd_LargeExplosionThree"),
                content.Load<SoundEffect>("Sound/snd_LargeExplosionFour"),
                content.Load<SoundEffect>("Sound/snd_LargeExplosionFive"),
                content.Load<SoundEffect>("Sound/snd_Explo1"),
                content.Load<SoundEffect>("Sound/snd_Explo2"),
                content.Load<SoundEffect>("Sound/snd_Explo3"),
                content.Load<SoundEffect>("Sound/snd_Explo4"),
                content.Load<SoundEffect>("Sound/snd_ProjectileHit"),
                content.Load<SoundEffect>("Sound/snd_MenuConfirm"),
                content.Load<SoundEffect>("Sound/snd_FlameThrower"),
                content.Load<SoundEffect>("Sound/snd_bossThreeLaserFire"),
                content.Load<SoundEffect>("Sound/snd_bossThreeLaserCharge"),
                content.Load<SoundEffect>("Sound/snd_novaBombShockwave"),
                content.Load<SoundEffect>("Sound/snd_cometExplosion"),
                content.Load<SoundEffect>("Sound/snd_GateThud")
            };
        }

        public static void PlaySound(SoundName name, float volume, float pitch = 0, float pan = 0)
        {
            // Swap between five different explosion sounds
            // to create a sense of variety.
            // When the large explosion sound is received.
            if (name == SoundName.LargeExplosionOne)
            {
                // For example, with the cycle at 3 a LargeExplosionOne request plays
                // LargeExplosionThree and the cycle moves to 4; after 5 it wraps to 1, so five
                // calls in a row play each variant once.
                switch (largeExplosionCycle)
                {
                    case 1: name = SoundName.LargeExplosionOne; break;
                    case 2: name = SoundName.LargeExplosionTwo; break;
                    case 3: name = SoundName.LargeExplosionThree; break;
                    case 4: name = SoundName.LargeExplosionFour; break;
                    case 5: name = SoundName.LargeExplosionFive; break;
                }
                largeExplosionCycle++;
                if (largeExplosionCycle > 5)
                    largeExplosionCycle = 1;
            }

            try
            {
                // Because we'll create an instance / sound effect each time,
                // we'll need to manually limit the number of them to avoid the game from crashing.
                // Add a new sound effect object to our list of
                // sound effects, if we haven't reached the limit.

                if (instances.Count <= 250)
                {
                    // Because the check above uses <=, up to 251 instances can be tracked; once
                    // there, requests are dropped until Update removes stopped ones.
                    SoundEffectInstance instance = sounds[(int)name].CreateInstance();
                    instances.Add(instance);
                    // XNA expects volume from 0 to 1 and pitch and pan from -1 to 1; the defaults
                    // of 0 mean normal pitch and centred sound.
                    instance.Volume = volume;
                    instance.Pitch = pitch;
                    instance.Pan = pan;
                    instance.Play();
                }
            }
            catch
            {
                // Whatever
            }
        }

        public static void PlayMusic(Song song, float volume)
        {
            if (Config.MusicOn)
            {
                try
                {
                    // IsRepeating makes the song loop, and the requested volume is scaled by the
                    // master volume multiplier.
                    MediaPlayer.IsRepeating = true;
                    MediaPlayer.Volume = volume * Config.MasterVolumeMultiplier;
                    MediaPlayer.Play(song);
                }
                catch
                {
                    // Whatever
                }
            }
        }

        public static void ResumeMusic()
        {
            // A paused song continues where it stopped; otherwise activeSong starts from the
            // beginning at the configured music volume, still subject to the MusicOn check in
            // PlayMusic.
            if (MediaPlayer.State == MediaState.Paused)
            {
                MediaPlayer.Resume();
                return;
            }
            PlayMusic(activeSong, Config.MusicVolume);
        }

        public static void Update()
        {
            // Loop through all the sound effect (instances)
            // If they're stopped, dispose them and remove them from the list
            for (int i = 0; i < instances.Count; i++)
            {
                
                if (instances[i].State == SoundState.Stopped)
                {
                    instances[i].Dispose();
                    instances.RemoveAt(i);
                    // Stepping i back after RemoveAt revisits the slot the next instance has
                    // shifted into, so consecutive stopped instances are all removed.
                    i--;
                }
            }
        }

        // Used when player dies to avoid the death sound from being cut off.
        public static void DisposeAllSounds()
        {
            // Walking backwards lets RemoveAt run without shifting instances not yet visited;
            // afterwards the list is empty, including sounds still playing.
            for (int i = instances.Count - 1; i >= 0; i--)
            {
                instances[i].Dispose();
                instances.RemoveAt(i);
            }
        }

        public static void PauseAllSounds()
        {
            for (int i = instances.Count - 1; i >= 0; i--)
            {
                // Only playing instances are paused, so ResumeAllSounds brings back these without
                // reviving stopped ones.
                if (instances[i].State == SoundState.Playing)
                    instances[i].Pause();
            }
        }

        public static void ResumeAllSounds()
        {
            for (int i = instances.Count - 1; i >= 0; i--)
            {
                if (instances[i].State == SoundState.Paused)
                    instances[i].Resume();
            }
        }
    }
}
