/*
 * Rewrites a batch of existing torrent files and saves each result as a new file. It edits
 * trackers, selected top-level text fields and the private flag on the parsed dictionary. Convert
 * goes through the deduplicated inputs, reports progress for each file, and counts successes and
 * failures into a TorrentSwitchSummary. The summary's log has per-file lines only for batches of
 * ten or fewer. ApplyTrackers and ApplySimpleField change the dictionary in place before the info
 * check, so a file without an info dictionary is counted as failed and nothing is written for it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BencodeNET.Objects;
using BencodeNET.Parsing;

namespace SeedGen
{
    public sealed class TorrentSwitchService
    {
        public TorrentSwitchSummary Convert(IEnumerable<string> inputFiles, TorrentSwitchOptions options, IProgress<TorrentSwitchProgress>? progress = null)
        {
            if (inputFiles == null)
            {
                throw new ArgumentNullException(nameof(inputFiles));
            }

            if (options == null)
            {
                throw new ArgumentNullException(nameof(options));
            }

            // Duplicates are removed by case-insensitive comparison of the strings as given, not
            // of their full paths.
            var selectedFiles = inputFiles
                .Where(f => !string.IsNullOrWhiteSpace(f))
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();

            var result = new TorrentSwitchSummary();
            var log = new StringBuilder();

            if (selectedFiles.Count == 0)
            {
                result.LogText = "请先选择种子文件。";
                return result;
            }

            // With 11 or more files, only the count and totals are logged, not per-file lines.
            bool showDetailedLog = selectedFiles.Count <= 10;
            var parser = new BencodeParser();
            // A null output directory becomes empty, which falls back to saving beside each
            // source.
            var outputDir = options.OutputDirectory?.Trim() ?? string.Empty;
            // The selected sources and the copies written so far; a copy whose path either holds
            // gets a numbered name, so no source is written to and no copy is lost.
            var takenPaths = new HashSet<string>(selectedFiles.Select(Path.GetFullPath), StringComparer.OrdinalIgnoreCase);

            for (int i = 0; i < selectedFiles.Count; i++)
            {
                var filePath = selectedFiles[i];

                // Progress is reported before a file is processed, with a 1-based position; the
                // third of five files reports 3 of 5.
                progress?.Report(new TorrentSwitchProgress(i + 1, selectedFiles.Count, Path.GetFileName(filePath)));

                try
                {
                    var torrent = parser.Parse<BDictionary>(filePath);

                    ApplyTrackers(torrent, options, log, showDetailedLog, filePath);

                    ApplySimpleField(torrent, "comment", options.ApplyComment, options.Comment, log, showDetailedLog, filePath);
                    ApplySimpleField(torrent, "source", options.ApplySource, options.Source, log, showDetailedLog, filePath);
                    ApplySimpleField(torrent, "publisher", options.ApplyPublisher, options.Publisher, log, showDetailedLog, filePath);
                    ApplySimpleField(torrent, "publisher-url", options.ApplyPublisherUrl, options.PublisherUrl, log, showDetailedLog, filePath);

                    // An info dictionary is required, and a file without one is never written.
                    if (!torrent.TryGetValue("info", out var infoObject) || infoObject is not BDictionary info)
                    {
                        if (showDetailedLog)
                        {
                            log.AppendLine($"错误: {Path.GetFileName(filePath)} 中未找到info字典");
                        }

                        result.FailCount++;
                        continue;
                    }

                    if (options.MakePrivate)
                    {
                        // private lives inside info, so setting or removing it changes the info
                        // hash, and the copy gets a different magnet link than its source.
                        info["private"] = new BNumber(1);
                        if (showDetailedLog)
                        {
                            log.AppendLine($"已将 {Path.GetFileName(filePath)} 设为私有");
                        }
                    }
                    else
                    {
                        if (info.ContainsKey("private"))
                        {
                            info.Remove("private");
                            if (showDetailedLog)
                            {
                                log.AppendLine($"已将 {Path.GetFileName(filePath)} 设为公开");
                            }
                        }
                        else if (showDetailedLog)
                        {
                            log.AppendLine($"{Path.GetFileName(filePath)} 已经是公开的");
                        }
                    }

                    string saveDir;
                    // C:\t\a.torrent is saved under C:\t\seedswitch. A bare file name has no
                    // directory part, so its copy goes under Documents\seedswitch instead.
                    if (options.OutputToSourceDirectory || string.IsNullOrWhiteSpace(outputDir))
                    {
                        var dir = Path.GetDirectoryName(filePath);
                        if (string.IsNullOrWhiteSpace(dir))
                        {
                            dir = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                        }

                        saveDir = Path.Combine(dir, "seedswitch");
                    }
                    else
                    {
                        saveDir = outputDir;
                    }

                    Directory.CreateDirectory(saveDir);
                    // The original file name is kept unless a source or an earlier copy of this run
                    // holds that path; then " (2)", " (3)" and so on go before the extension.
                    var savePath = Path.Combine(saveDir, Path.GetFileName(filePath));
                    // For example, x\a.torrent and y\a.torrent sent to one output folder are
                    // written as a.torrent and then a (2).torrent.
                    for (int n = 2; !takenPaths.Add(Path.GetFullPath(savePath)); n++)
                    {
                        savePath = Path.Combine(saveDir, $"{Path.GetFileNameWithoutExtension(filePath)} ({n}){Path.GetExtension(filePath)}");
                    }

                    torrent.EncodeTo(savePath);
                    result.SuccessCount++;
                }
                catch (Exception ex)
                {
                    if (showDetailedLog)
                    {
                        log.AppendLine($"错误: 处理 {Path.GetFileName(filePath)} 时出错: {ex.Message}");
                    }

                    // A failure is counted and logged, and the loop continues with the next file.
                    result.FailCount++;
                }
            }

            if (!showDetailedLog)
            {
                log.AppendLine($"已处理 {selectedFiles.Count} 个文件。");
            }

            log.AppendLine($"转换完成！成功: {result.SuccessCount}, 失败: {result.FailCount}");
            result.LogText = log.ToString();
            return result;
        }

        /// <summary>
        /// A blank value leaves the existing field untouched, so this cannot delete a field, only
        /// set it.
        /// </summary>
        private static void ApplySimpleField(BDictionary torrent, string key, bool apply, string? value, StringBuilder log, bool showDetailedLog, string filePath)
        {
            if (!apply)
            {
                return;
            }

            var trimmed = value?.Trim() ?? string.Empty;
            if (string.IsNullOrEmpty(trimmed))
            {
                return;
            }

            if (torrent.ContainsKey(key))
            {
                torrent.Remove(key);
            }

            torrent[key] = new BString(trimmed);
            if (showDetailedLog)
            {
                log.AppendLine($"已将 {Path.GetFileName(filePath)} 的{key}设置为: {trimmed}");
            }
        }

        /// <summary>
        /// Only the None, Replace and Append modes change anything; Replace and Append build one
        /// tier per tracker.
        /// </summary>
        internal static void ApplyTrackers(BDictionary torrent, TorrentSwitchOptions options, StringBuilder log, bool showDetailedLog, string filePath)
        {
            if (options.TrackerMode == TrackerUpdateMode.None)
            {
                return;
            }

            var trackers = ParseLines(options.TrackersText)
                .Where(t => !string.IsNullOrWhiteSpace(t))
                .ToList();

            if (trackers.Count == 0)
            {
                return;
            }

            // Replace with A and B gives announce A and announce-list [[A],[B]]. Replace with only
            // A gives announce A and removes any old announce-list.
            if (options.TrackerMode == TrackerUpdateMode.Replace)
            {
                if (torrent.ContainsKey("announce"))
                {
                    torrent.Remove("announce");
                }

                if (torrent.ContainsKey("announce-list"))
                {
                    torrent.Remove("announce-list");
                }

                torrent["announce"] = new BString(trackers[0]);

                if (trackers.Count > 1)
                {
                    var newAnnounceList = new BList();
                    foreach (var tracker in trackers)
                    {
                        newAnnounceList.Add(new BList { new BString(tracker) });
                    }

                    torrent["announce-list"] = newAnnounceList;
                }

                if (showDetailedLog)
                {
                    log.AppendLine($"已替换 {Path.GetFileName(filePath)} 的Tracker，共 {trackers.Count} 条");
                }

                return;
            }

            // Append keeps the existing tiers. If there is no announce-list, the old announce
            // becomes the first tier. Announce X plus new A gives [[X],[A]], and announce is set
            // only when it was missing.
            if (options.TrackerMode == TrackerUpdateMode.Append)
            {
                var existingList = new BList();

                if (torrent.TryGetValue("announce-list", out var announceListObj) && announceListObj is BList list)
                {
                    foreach (var item in list)
                    {
                        existingList.Add(item);
                    }
                }
                else if (torrent.TryGetValue("announce", out var announceObj) && announceObj is BString announceStr)
                {
                    existingList.Add(new BList { announceStr });
                }

                foreach (var tracker in trackers)
                {
                    existingList.Add(new BList { new BString(tracker) });
                }

                if (!torrent.ContainsKey("announce"))
                {
                    torrent["announce"] = new BString(trackers[0]);
                }

                torrent["announce-list"] = existingList;

                if (showDetailedLog)
                {
                    log.AppendLine($"已附加 {Path.GetFileName(filePath)} 的Tracker，共新增 {trackers.Count} 条");
                }
            }
        }

        /// <summary>
        /// Splitting on both CR and LF with RemoveEmptyEntries means CRLF text yields no empty
        /// lines. Each line is trimmed.
        /// </summary>
        private static IEnumerable<string> ParseLines(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return Array.Empty<string>();
            }

            return text
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Trim())
                .Where(s => !string.IsNullOrEmpty(s));
        }
    }
}
