namespace SoltaRio.Data
{
    public class ClsCircuitData
    {
        /// <summary>
        /// 本ファイルで定義している回路数を取得する。
        /// 本ファイルで定義している回路数が 1 以下のときは「1」、2 以上のときは記載回路数とする。
        /// 99:RCK専用（制御識別コード=1101（エクスパンションバルブ単体制御方式 ）で接続ありの場合）
        /// </summary>
        public int CircuitNum { get; set; }

        /// <summary>
        /// オフセット値
        /// </summary>
        public int OffsetValue { get; set; }
    }
}
