// codegen-only: state graph support for ColourEffectCue source types; no primary code.
