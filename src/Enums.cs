// The enums the data classes name. No member is named anywhere in the code, so none is declared:
// protobuf-net passes stored numbers through, and a value keeps its number.

public enum ArtikulType { }

public enum SkillId { }

public enum MoneyType { }

public enum BonusItemType { }

public enum ElementType { }

public enum InstrumentForGameType { }

public enum MiniGameType { }

public enum RarityType { }

public enum PixelmonAbility { }

public enum PotionType { }

public enum NeedTypes { }

public enum JoisticPosition { }

namespace engine.db
{
}
