#!/usr/bin/env bash
# Stand-in for Windows' C:\ drive under Mono, run in the working folder before the plug-in runs there.
# The plug-in names C:\DeepSeekTranslationProvider\… files. With MONO_IOMAP=all, Mono 6.8 maps such a name to
# C:/DeepSeekTranslationProvider/… when it opens a file, but File.Exists and File.Delete look for the name as it is
# written: one file name, backslashes and all, in the working folder. This script makes the two names one file:
# each mapped name in C:/DeepSeekTranslationProvider/ is a link to the file with the written name.
set -eu
mkdir -p 'C:/DeepSeekTranslationProvider'
for file in servers.json memoQ_settings.json ExtractedTerms.txt logs.txt; do
  ln -sfn "../../C:\\DeepSeekTranslationProvider\\$file" "C:/DeepSeekTranslationProvider/$file"
done
