/*
 * Collects mplsData objects and serializes them as one XML document of movie playlists through
 * XmlTextWriterEx. Callers add any number of entries with AddPlayList and then call CreateXML,
 * which opens the output file, writes the MoviePlayListFile root and emits one MPLS element per
 * entry in the order added. Each MPLS comes from a chain of private writers. WriteMPLS calls
 * WriteAppInfoPlayList, WritePlayList and WritePlayListMark. WritePlayList calls WritePlayItem per
 * item, which uses WriteUO_mask_table, WriteMulti_clip_entries and WriteSTN_table, and the STN
 * writer calls WriteStreamEntry and WriteStreamAttributes for every stream. Optional sections are
 * written with content or by name alone, so these selection and loop elements appear whichever
 * branch is taken.
 */
using DiscImageCreator.DCCommon;
using System.Collections;
using System.IO;

namespace DiscImageCreator.DCAuthoring.PlayList
{
    public class PlayListWriter
    {
        /// <summary>
        /// Holds the mplsData entries queued by AddPlayList in insertion order; CreateXML casts
        /// each back to mplsData when it writes them.
        /// </summary>
        private ArrayList mplsArray;

        public PlayListWriter()
        {
            mplsArray = new ArrayList();
        }

        /// <summary>
        /// Queues one playlist for the next CreateXML call. Nothing is written until then, and an
        /// object added twice is written twice.
        /// </summary>
        public void AddPlayList(mplsData data)
        {
            mplsArray.Add(data);
        }

        /// <summary>
        /// Writes one MPLS element named by data.name, with its sections in a fixed order: header
        /// values, AppInfoPlayList, PlayList and PlayListMark. Bare Loop_padding_word elements go
        /// between the sections and two go at the end, and version_number is always "0200". data's
        /// appInfoPlayList, playList and playListMark must all be set, because each writer reads
        /// their fields directly.
        /// </summary>
        private void WriteMPLS(XmlTextWriterEx xw, mplsData data)
        {
            xw.WriteStartElement("MPLS");
            xw.WriteAttribute("FileName", data.name);

            xw.WriteElement("type_indicator", "MPLS");
            xw.WriteElement("version_number", "0200");

            WriteAppInfoPlayList(xw, data.appInfoPlayList);

            xw.WriteElement("Loop_padding_word_1");

            WritePlayList(xw, data.playList);

            xw.WriteElement("Loop_padding_word_2");

            WritePlayListMark(xw, data.playListMark);

            xw.WriteElement("Loop_padding_word_3");
            xw.WriteElement("Loop_padding_word_4");

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the mark count, then one PL_Mark per array entry in array order. pl_mark must be
        /// non-null; an empty array gives a count of 0 and a Loop_PL_Mark with no children.
        /// </summary>
        private void WritePlayListMark(XmlTextWriterEx xw, PlayListMark data)
        {
            xw.WriteStartElement("PlayListMark");

            int playListMarkLength = data.pl_mark.Length;

            xw.WriteElement("number_of_PlayList_marks", playListMarkLength);

            xw.WriteStartElement("Loop_PL_Mark");

            for (int i = 0; i < playListMarkLength; i++)
            {
                PL_Mark playListMark = data.pl_mark[i];

                xw.WriteStartElement("PL_Mark");

                xw.Write2ByteElement("mark_type", playListMark.mark_type);
                xw.WriteElement("ref_to_PlayItem_id", playListMark.ref_to_PlayItem_id);
                xw.WriteElement("mark_time_stamp", playListMark.mark_time_stamp);
                xw.WriteElement("entry_ES_PID", playListMark.entry_ES_PID);
                // duration is always written as 0, because PL_Mark has no field for it.
                xw.WriteElement("duration", 0L);

                xw.WriteEndElement();
            }

            // Closes Loop_PL_Mark; the next call closes PlayListMark itself.
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the PlayItem and SubPath counts, then each PlayItem through WritePlayItem in
        /// array order. Both playItem and subPath must be non-null, since their lengths are read
        /// first.
        /// </summary>
        private void WritePlayList(XmlTextWriterEx xw, PlayList data)
        {
            xw.WriteStartElement("PlayList");

            int playItemLength = data.playItem.Length;
            int subPathLength = data.subPath.Length;

            xw.WriteElement("number_of_PlayItems", playItemLength);
            xw.WriteElement("number_of_SubPaths", subPathLength);

            xw.WriteStartElement("Loop_PlayItem");

            for (int i = 0; i < playItemLength; i++)
            {
                WritePlayItem(xw, data.playItem[i]);
            }

            xw.WriteEndElement();

            if (subPathLength == 0)
            {
                xw.WriteElement("Loop_SubPath");
            }
            else
            {
                xw.WriteStartElement("Loop_SubPath");

                xw.WriteEndElement();
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes one PlayItem: the clip name with the fixed codec "M2TS", the angle and connection
        /// fields, the IN and OUT times and its UO mask table. The still-mode and multi-angle
        /// selections follow, and its STN table comes last.
        /// </summary>
        private void WritePlayItem(XmlTextWriterEx xw, PlayItem data)
        {
            xw.WriteStartElement("PlayItem");

            xw.WriteElement("Clip_Information_file_name", data.clip_Information_file_name);
            xw.WriteElement("Clip_codec_identifier", "M2TS");
            xw.WriteElement("is_multi_angle", data.is_multi_angle);
            xw.WriteElement("connection_condition", data.connection_condition);
            xw.WriteElement("ref_to_STC_id", data.ref_to_STC_id);
            xw.WriteElement("IN_time", data.IN_time);
            xw.WriteElement("OUT_time", data.OUT_time);

            WriteUO_mask_table(xw, data.uo_mask_table);

            xw.WriteElement("PlayItem_random_access_flag", data.PlayItem_random_access_flag);

            xw.Write2ByteElement("still_mode", data.still_mode);

            // still_time is written only when still_mode is 0x01. For example, still_mode 0x00
            // gives a bare Select_still_mode and still_time is not written.
            if (data.still_mode == 0x01)
            {
                xw.WriteStartElement("Select_still_mode");
                xw.WriteElement("still_time", data.still_time);
                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Select_still_mode");
            }

            // WriteMulti_clip_entries opens its own Select_is_multi_angle wrapper, so both
            // branches produce an element of that name. multi_clip_entries is read only when
            // is_multi_angle is true.
            if (data.is_multi_angle)
            {
                WriteMulti_clip_entries(xw, data.multi_clip_entries);
            }
            else
            {
                xw.WriteElement("Select_is_multi_angle");
            }

            WriteSTN_table(xw, data.stn_table);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the seven stream counts, then one loop per stream kind; each loop is filled, or
        /// written by name alone when its count is 0. Every stream array read by Length must be
        /// non-null, because all lengths are read up front.
        /// </summary>
        private void WriteSTN_table(XmlTextWriterEx xw, STN_table data)
        {
            xw.WriteStartElement("STN_table");

            int primary_video_stream_entries = data.primary_video_stream.Length;
            int primary_audio_stream_entries = data.primary_audio_stream.Length;
            // The PG/textST and PiP counts come from the two byte fields. In the elements written
            // below, the _plus suffix sits on the PiP count's name, the reverse of the field
            // names.
            int PG_textST_stream_entries = data.number_of_PG_textST_stream_entries_plus;
            int PiP_PG_textST_stream_entries = data.number_of_PiP_PG_textST_stream_entries;
            int IG_stream_entries = data.ig_stream.Length;
            int secondary_audio_stream_entries = data.secondary_audio_stream.Length;
            int secondary_video_stream_entries = data.secondary_video_stream.Length;
            
            xw.WriteElement("number_of_primary_video_stream_entries", primary_video_stream_entries);
            xw.WriteElement("number_of_primary_audio_stream_entries", primary_audio_stream_entries);
            xw.WriteElement("number_of_PG_textST_stream_entries", PG_textST_stream_entries);
            xw.WriteElement("number_of_IG_stream_entries", IG_stream_entries);
            xw.WriteElement("number_of_secondary_audio_stream_entries", secondary_audio_stream_entries);
            xw.WriteElement("number_of_secondary_video_stream_entries", secondary_video_stream_entries);
            xw.WriteElement("number_of_PiP_PG_textST_stream_entries_plus", PiP_PG_textST_stream_entries);

            xw.WriteStartElement("Loop_primary_video_stream");

            xw.WriteStartElement("primary_video_stream");

            // Only primary_video_stream[0] is written. The array needs at least one entry,
            // otherwise indexing throws IndexOutOfRangeException.
            WriteStreamEntry(xw, data.primary_video_stream[0].stream_entry);
            WriteStreamAttributes(xw, data.primary_video_stream[0].stream_attributes);

            xw.WriteEndElement();

            xw.WriteEndElement();

            if (primary_audio_stream_entries > 0)
            {
                xw.WriteStartElement("Loop_primary_audio_stream");

                for (int i = 0; i < primary_audio_stream_entries; i++)
                {
                    xw.WriteStartElement("primary_audio_stream");

                    WriteStreamEntry(xw, data.primary_audio_stream[i].stream_entry);
                    WriteStreamAttributes(xw, data.primary_audio_stream[i].stream_attributes);
                    
                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Loop_primary_audio_stream");
            }

            // The loop writes as many entries as the sum of both byte counts, all taken from
            // pg_textST_stream. For example, counts 2 and 1 write indices 0, 1 and 2.
            if (PG_textST_stream_entries + PiP_PG_textST_stream_entries > 0)
            {
                xw.WriteStartElement("Loop_PG_textST_stream");

                for (int i = 0; i < PG_textST_stream_entries + PiP_PG_textST_stream_entries; i++)
                {
                    xw.WriteStartElement("PG_textST_stream");

                    WriteStreamEntry(xw, data.pg_textST_stream[i].stream_entry);
                    WriteStreamAttributes(xw, data.pg_textST_stream[i].stream_attributes);

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Loop_PG_textST_stream");
            }

            if (IG_stream_entries > 0)
            {
                xw.WriteStartElement("Loop_IG_stream");

                for (int i = 0; i < IG_stream_entries; i++)
                {
                    xw.WriteStartElement("IG_stream");

                    WriteStreamEntry(xw, data.ig_stream[i].stream_entry);
                    WriteStreamAttributes(xw, data.ig_stream[i].stream_attributes);

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Loop_IG_stream");
            }

            if (secondary_audio_stream_entries > 0)
            {
                xw.WriteStartElement("Loop_secondary_audio_stream");

                for (int i = 0; i < secondary_audio_stream_entries; i++)
                {
                    Secondary_audio_stream secondaryAudioStream = data.secondary_audio_stream[i];

                    xw.WriteStartElement("secondary_audio_stream");

                    WriteStreamEntry(xw, secondaryAudioStream.stream_entry);
                    WriteStreamAttributes(xw, secondaryAudioStream.stream_attributes);
                    
                    // Each secondary audio stream lists the primary audio ids it can combine with:
                    // a count, then one primary_audio_ref per byte.
                    xw.WriteStartElement("comb_info_Secondary_audio_Primary_audio");
                    xw.WriteElement("number_of_primary_audio_ref_entries", secondaryAudioStream.primary_audio_stream_id_ref.Length);

                    xw.WriteStartElement("Loop_primary_audio_ref");

                    for (int j = 0; j < secondaryAudioStream.primary_audio_stream_id_ref.Length; j++)
                    {
                        xw.WriteStartElement("primary_audio_ref");
                        xw.WriteElement("primary_audio_stream_id_ref", secondaryAudioStream.primary_audio_stream_id_ref[j]);
                        xw.WriteEndElement();
                    }

                    // Closes Loop_primary_audio_ref, the comb_info group and the
                    // secondary_audio_stream element, mirroring the three start calls above in
                    // reverse.
                    xw.WriteEndElement();

                    xw.WriteEndElement();

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Loop_secondary_audio_stream");
            }

            if (secondary_video_stream_entries > 0)
            {
                xw.WriteStartElement("Loop_secondary_video_stream");

                for (int i = 0; i < secondary_video_stream_entries; i++)
                {
                    Secondary_video_stream secondaryVideoStream = data.secondary_video_stream[i];

                    xw.WriteStartElement("secondary_video_stream");

                    WriteStreamEntry(xw, secondaryVideoStream.stream_entry);
                    WriteStreamAttributes(xw, secondaryVideoStream.stream_attributes);

                    // First group: the secondary audio ids this secondary video may pair with, as
                    // a count and then one ref per byte. secondary_audio_stream_id_ref must be
                    // non-null.
                    xw.WriteStartElement("comb_info_Secondary_video_Secondary_audio");

                    xw.WriteElement("number_of_secondary_audio_ref_entries", secondaryVideoStream.secondary_audio_stream_id_ref.Length);

                    xw.WriteStartElement("Loop_secondary_audio_ref");

                    for (int j = 0; j < secondaryVideoStream.secondary_audio_stream_id_ref.Length; j++)
                    {
                        xw.WriteStartElement("secondary_audio_ref");
                        xw.WriteElement("secondary_audio_id_ref", secondaryVideoStream.secondary_audio_stream_id_ref[j]);
                        xw.WriteEndElement();
                    }

                    xw.WriteEndElement();

                    xw.WriteEndElement();

                    // Second group: the PiP PG/textST ids, with their count written under the
                    // element name pip_PG_textST_stream_id_ref. pip_PG_textST_stream_id_ref must
                    // be non-null.
                    xw.WriteStartElement("comb_info_Secondary_video_Secondary_audio");

                    xw.WriteElement("pip_PG_textST_stream_id_ref", secondaryVideoStream.pip_PG_textST_stream_id_ref.Length);

                    xw.WriteStartElement("Loop_PiP_PG_textST_ref");

                    for (int j = 0; j < secondaryVideoStream.pip_PG_textST_stream_id_ref.Length; j++)
                    {
                        xw.WriteStartElement("PiP_PG_textST_ref");
                        xw.WriteElement("PiP_PG_textST_id_ref", secondaryVideoStream.pip_PG_textST_stream_id_ref[j]);
                        xw.WriteEndElement();
                    }

                    // Closes Loop_PiP_PG_textST_ref, the second group and the
                    // secondary_video_stream element, in that order.
                    xw.WriteEndElement();

                    xw.WriteEndElement();

                    xw.WriteEndElement();
                }

                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Loop_secondary_video_stream");
            }

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes stream_coding_type and a Select_stream_coding_type wrapper whose contents depend
        /// on the exact runtime class of data. The check uses GetType equality, so a class derived
        /// from Stream_attributes_Video or Stream_attributes_Audio would not match. Any class other
        /// than those two leaves the wrapper with no children.
        /// </summary>
        private void WriteStreamAttributes(XmlTextWriterEx xw, Stream_attributes data)
        {
            xw.WriteStartElement("stream_attributes");

            xw.Write2ByteElement("stream_coding_type", data.stream_coding_type);

            xw.WriteStartElement("Select_stream_coding_type");

            if (typeof(Stream_attributes_Video) == data.GetType())
            {
                Stream_attributes_Video streamInfoData = (Stream_attributes_Video)data;
                xw.WriteStartElement("video_stream");
                xw.WriteElement("video_format", streamInfoData.video_format);
                xw.WriteElement("frame_rate", streamInfoData.frame_rate);
                xw.WriteEndElement();
            }
            else if (typeof(Stream_attributes_Audio) == data.GetType())
            {
                Stream_attributes_Audio StreamAttributes = (Stream_attributes_Audio)data;
                xw.WriteStartElement("audio_stream");
                xw.WriteElement("audio_presentation_type", StreamAttributes.audio_presentation_type);
                xw.WriteElement("sampling_frequency", StreamAttributes.sampling_frequency);
                xw.WriteElement("audio_language_code", StreamAttributes.audio_language_code);
                xw.WriteEndElement();
            }

            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the entry's type and a Select_type wrapper holding the fields of the matching
        /// subclass. Each subclass returns its own constant, so type 2 always casts to
        /// Stream_entry_2. A type outside 1 to 3 leaves Select_type empty.
        /// </summary>
        private void WriteStreamEntry(XmlTextWriterEx xw, Stream_entry data)
        {
            xw.WriteStartElement("stream_entry");

            xw.WriteElement("type", data.type);

            xw.WriteStartElement("Select_type");

            if (data.type == 1)
            {
                xw.WriteStartElement("type_1");
                Stream_entry_1 streamEntryData = (Stream_entry_1)data;
                xw.WriteElement("ref_to_stream_PID_of_mainClip", streamEntryData.ref_to_stream_PID_of_mainClip);
                xw.WriteEndElement();
            }
            else if (data.type == 2)
            {
                xw.WriteStartElement("type_2");
                Stream_entry_2 streamEntryData = (Stream_entry_2)data;
                xw.WriteElement("ref_to_SubPath_id", streamEntryData.ref_to_SubPath_id);
                xw.WriteElement("ref_to_SubClip_entry_id", streamEntryData.ref_to_SubClip_entry_id);
                xw.WriteElement("ref_to_stream_PID_of_subClip", streamEntryData.ref_to_stream_PID_of_subClip);
                xw.WriteEndElement();
            }
            else if (data.type == 3)
            {
                xw.WriteStartElement("type_3");
                Stream_entry_3 streamEntryData = (Stream_entry_3)data;
                xw.WriteElement("ref_to_SubPath_id", streamEntryData.ref_to_SubPath_id);
                xw.WriteElement("ref_to_stream_PID_of_mainClip", streamEntryData.ref_to_stream_PID_of_mainClip);
                xw.WriteEndElement();
            }

            // Closes Select_type, then stream_entry.
            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the Select_is_multi_angle wrapper with multi_clip_entries inside it;
        /// WritePlayItem writes that wrapper bare when the item is not multi-angle.
        /// </summary>
        private void WriteMulti_clip_entries(XmlTextWriterEx xw, Multi_clip_entries data)
        {
            xw.WriteStartElement("Select_is_multi_angle");
            xw.WriteStartElement("multi_clip_entries");

            // number_of_angles is the full array length, while the loop below writes numAngles - 1
            // entries, indices 0 to numAngles - 2. For example, 3 angles write angle[0] and
            // angle[1], and an empty array writes none.
            int numAngles = data.angle.Length;

            xw.WriteElement("number_of_angles", numAngles);
            xw.WriteElement("is_different_audios", data.is_different_audios);
            xw.WriteElement("is_seamless_angle_change", data.is_seamless_angle_change);

            xw.WriteStartElement("Loop_angle");

            for (int i = 0; i < numAngles - 1; i++)
            {
                xw.WriteStartElement("angle");
                xw.WriteElement("Clip_Information_file_name", data.angle[i].clip_Information_file_name);
                xw.WriteElement("Clip_codec_identifier", "M2TS");
                xw.WriteElement("ref_to_STC_id", data.angle[i].ref_to_STC_id);
                xw.WriteEndElement();
            }

            xw.WriteElement("is_different_secondary_video", data.is_different_secondary_video);
            
            // These three closes end Loop_angle, multi_clip_entries and Select_is_multi_angle, in
            // that order.
            xw.WriteEndElement();

            xw.WriteEndElement();

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes the playback type, the playback_count selection, the UO mask table and the three
        /// playlist flags.
        /// </summary>
        private void WriteAppInfoPlayList(XmlTextWriterEx xw, AppInfoPlayList data)
        {
            xw.WriteStartElement("AppInfoPlayList");

            xw.WriteElement("PlayList_playback_type", data.playList_playback_type);

            // Types 0x02 and 0x03 carry playback_count. Any other type, for example 0x01, writes
            // Select_PlayList_playback_type with an empty string value and leaves out
            // playback_count.
            if (data.playList_playback_type == 0x02 || data.playList_playback_type == 0x03)
            {
                xw.WriteStartElement("Select_PlayList_playback_type");
                xw.WriteElement("playback_count", data.playback_count);
                xw.WriteEndElement();
            }
            else
            {
                xw.WriteElement("Select_PlayList_playback_type", "");
            }

            WriteUO_mask_table(xw, data.uo_mask_table);

            xw.WriteElement("PlayList_random_access_flag", data.playList_random_access_flag);
            xw.WriteElement("audio_mix_app_flag", data.audio_mix_app_flag);
            xw.WriteElement("lossless_may_bypass_mixer_flag", data.lossless_may_bypass_mixer_flag);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes each UO_mask_table field as its own element in a fixed order. The same routine
        /// serves the playlist-level table in AppInfoPlayList and each PlayItem's table, and data
        /// must be non-null.
        /// </summary>
        private void WriteUO_mask_table(XmlTextWriterEx xw, UO_mask_table data)
        {
            xw.WriteStartElement("UO_mask_table");

            xw.WriteElement("chapter_search_mask", data.chapter_search_mask);
            xw.WriteElement("time_search_mask", data.time_search_mask);
            xw.WriteElement("skip_to_next_point_mask", data.skip_to_next_point_mask);
            xw.WriteElement("skip_back_to_previous_point_mask", data.skip_back_to_previous_point_mask);
            xw.WriteElement("stop_mask", data.stop_mask);
            xw.WriteElement("pause_on_mask", data.pause_on_mask);
            xw.WriteElement("still_off_mask", data.still_off_mask);
            xw.WriteElement("forward_play_mask", data.forward_play_mask);
            xw.WriteElement("backward_play_mask", data.backward_play_mask);
            xw.WriteElement("resume_mask", data.resume_mask);
            xw.WriteElement("move_up_selected_button_mask", data.move_up_selected_button_mask);
            xw.WriteElement("move_down_selected_button_mask", data.move_down_selected_button_mask);
            xw.WriteElement("move_left_selected_button_mask", data.move_left_selected_button_mask);
            xw.WriteElement("move_right_selected_button_mask", data.move_right_selected_button_mask);
            xw.WriteElement("select_button_mask", data.select_button_mask);
            xw.WriteElement("activate_button_mask", data.activate_button_mask);
            xw.WriteElement("select_button_and_activate_mask", data.select_button_and_activate_mask);
            xw.WriteElement("primary_audio_stream_number_change_mask", data.primary_audio_stream_number_change_mask);
            xw.WriteElement("angle_number_change_mask", data.angle_number_change_mask);
            xw.WriteElement("popup_on_mask", data.popup_on_mask);
            xw.WriteElement("popup_off_mask", data.popup_off_mask);
            xw.WriteElement("PG_textST_enable_disable_mask", data.PG_textST_enable_disable_mask);
            xw.WriteElement("PG_textST_stream_number_change_mask", data.PG_textST_stream_number_change_mask);
            xw.WriteElement("secondary_video_enable_disable_mask", data.secondary_video_enable_disable_mask);
            xw.WriteElement("secondary_video_stream_number_change_mask", data.secondary_video_stream_number_change_mask);
            xw.WriteElement("secondary_audio_enable_disable_mask", data.secondary_audio_enable_disable_mask);
            xw.WriteElement("secondary_audio_stream_number_change_mask", data.secondary_audio_stream_number_change_mask);
            xw.WriteElement("PiP_PG_textST_stream_number_change_mask", data.PiP_PG_textST_stream_number_change_mask);

            xw.WriteEndElement();
        }

        /// <summary>
        /// Writes every queued playlist to outFile, replacing any existing file because append is
        /// false. The MoviePlayListFile root carries Version 0100 and the schema-instance namespace
        /// pointing to MoviePlaylist.xsd, and each entry becomes one MPLS child. The using blocks
        /// dispose the XML writer before the StreamWriter. The queue is not cleared, so a second
        /// call writes the same entries again.
        /// </summary>
        public void CreateXML(string outFile)
        {
            using (StreamWriter sw = new StreamWriter(outFile, false))
            using (XmlTextWriterEx xw = new XmlTextWriterEx(sw))
            {
                xw.WriteStartDocument();
                xw.WriteStartElement("MoviePlayListFile");
                xw.WriteAttribute("Version", "0100");
                xw.WriteAttribute("xmlns:xsi", "http://www.w3.org/2001/XMLSchema-instance");
                xw.WriteAttribute("xsi:noNamespaceSchemaLocation", "MoviePlaylist.xsd");
                // Entries are cast back from the ArrayList; AddPlayList lets only mplsData objects
                // in.
                for (int i = 0; i < mplsArray.Count; i++)
                {
                    WriteMPLS(xw, (mplsData)mplsArray[i]);
                }

                // Closes the root element before ending the document.
                xw.WriteEndElement();
                xw.WriteEndDocument();
            }
        }
    }
}
