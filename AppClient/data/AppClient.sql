-- Product data of the client, loaded into an in-memory SQLite database at start (AppHelper.DbHelper).
-- One product, P001 (App.config ProId).

create table InSet (proid text, src integer, xh integer, chn text, chname text, iname text);
create table OutSet (proid text, xh integer, chn text, chname text, oname text, spk integer, link text, src text);
create table ParamSet (proid text, module text, chntype text, parmname text, defvalue text, fixedval text);
create table LangSet (code text, frm text, ctrl text, L001 text, L002 text);

-- Inputs: src = input mode (0 main, 1 aux), xh = order.
insert into InSet values ('P001', 0, 0, 'In0', '前左', 'Front L');
insert into InSet values ('P001', 0, 1, 'In1', '前右', 'Front R');
insert into InSet values ('P001', 0, 2, 'In2', '后左', 'Rear L');
insert into InSet values ('P001', 0, 3, 'In3', '后右', 'Rear R');
insert into InSet values ('P001', 0, 4, 'In4', '中置', 'Center');
insert into InSet values ('P001', 0, 5, 'In5', '低音', 'Sub');
insert into InSet values ('P001', 1, 0, 'In6', '辅助左', 'AUX L');
insert into InSet values ('P001', 1, 1, 'In7', '辅助右', 'AUX R');

-- Outputs: spk = speaker type (0 full range, 1 tweeter, 2 woofer, 3 subwoofer), link = partner output,
-- src = inputs feeding the output by default.
insert into OutSet values ('P001', 0, 'Out0', '前左高音', 'Front left tweeter', 1, '', 'In0');
insert into OutSet values ('P001', 1, 'Out1', '前右高音', 'Front right tweeter', 1, '', 'In1');
insert into OutSet values ('P001', 2, 'Out2', '前左中低音', 'Front left woofer', 2, '', 'In0');
insert into OutSet values ('P001', 3, 'Out3', '前右中低音', 'Front right woofer', 2, '', 'In1');
insert into OutSet values ('P001', 4, 'Out4', '后左', 'Rear left', 0, '', 'In2');
insert into OutSet values ('P001', 5, 'Out5', '后右', 'Rear right', 0, '', 'In3');
insert into OutSet values ('P001', 6, 'Out6', '超低音左', 'Subwoofer left', 3, 'Out7', 'In0,In1');
insert into OutSet values ('P001', 7, 'Out7', '超低音右', 'Subwoofer right', 3, 'Out6', 'In0,In1');

-- Parameter defaults. PEQ Fc: one per band, the 31 third-octave frequencies.
insert into ParamSet values ('P001', 'PEQ', 'Out', 'Type', '0', '');
insert into ParamSet values ('P001', 'PEQ', 'Out', 'Fc', '20,25,31,40,50,63,80,100,125,160,200,250,315,400,500,630,800,1000,1250,1600,2000,2500,3150,4000,5000,6300,8000,10000,12500,16000,20000', '');
insert into ParamSet values ('P001', 'PEQ', 'Out', 'Gain', '0', '');
insert into ParamSet values ('P001', 'PEQ', 'Out', 'Q', '4.32', '');
insert into ParamSet values ('P001', 'PEQ', 'Out', 'Bypass', '0', '');
-- Filter Type = index into the names before '|' (13 = Linkwitz_24dB). After '|': the curve code of
-- each name, hex, high nibble family (0 ButterWorth, 1 Bessel, 2 Linkwitz-Riley), low nibble order = slope/6.
insert into ParamSet values ('P001', 'HPF', 'Out', 'Type', '13', 'ButterWorth_06dB,ButterWorth_12dB,ButterWorth_18dB,ButterWorth_24dB,ButterWorth_36dB,ButterWorth_48dB,Bessel_06dB,Bessel_12dB,Bessel_18dB,Bessel_24dB,Bessel_36dB,Bessel_48dB,Linkwitz_12dB,Linkwitz_24dB,Linkwitz_36dB,Linkwitz_48dB|01,02,03,04,06,08,11,12,13,14,16,18,22,24,26,28');
insert into ParamSet values ('P001', 'HPF', 'Out', 'Fc', '20', '');
insert into ParamSet values ('P001', 'HPF', 'Out', 'Bypass', '0', '');
insert into ParamSet values ('P001', 'LPF', 'Out', 'Type', '13', '');
insert into ParamSet values ('P001', 'LPF', 'Out', 'Fc', '20000', '');
insert into ParamSet values ('P001', 'LPF', 'Out', 'Bypass', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Out', 'Value', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Out', 'Mute', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Out', 'Phase', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Main', 'Value', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Main', 'Mute', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Sub', 'Value', '0', '');
insert into ParamSet values ('P001', 'Gain', 'Sub', 'Mute', '0', '');
insert into ParamSet values ('P001', 'Delay', 'Out', 'Time', '0', '');

-- Messages and texts by code (AppCommon.GetText, ShowTips, ShowYesNoQuestion).
insert into LangSet values ('M0006', '', '', '确定要重置当前通道的均衡吗？', 'Reset the EQ of this channel?');
insert into LangSet values ('M0008', '', '', '设备未连接！', 'The device is offline.');
insert into LangSet values ('M0010', '', '', '预设已保存。', 'The preset has been saved.');
insert into LangSet values ('M0011', '', '', '调用预设将覆盖当前的设置，确定吗？', 'Recalling the preset overwrites the current settings. Continue?');
insert into LangSet values ('M0052', '', '', '该预设已保存过，要覆盖吗？', 'This preset is already saved. Overwrite it?');
insert into LangSet values ('C0038', '', '', '确定', 'OK');
insert into LangSet values ('C0071', '', '', '主音量', 'Main');
insert into LangSet values ('C0072', '', '', '低音', 'Sub');
insert into LangSet values ('C0080', '', '', '混音', 'Mix');
insert into LangSet values ('C0081', '', '', '连接', 'Connect');
insert into LangSet values ('C0082', '', '', '断开', 'Disconnect');
insert into LangSet values ('C0083', '', '', 'English', '中文');
insert into LangSet values ('C0084', '', '', '删除预设', 'Delete presets');
insert into LangSet values ('C0085', '', '', '删除', 'Delete');

-- Control texts by form and control name (AppCommon.SetText).
insert into LangSet values ('', 'Frm002', 'btn_Freq', '频率', 'FREQ');
insert into LangSet values ('', 'Frm003', 'btn_H_Bp', '高通', 'HP');
insert into LangSet values ('', 'Frm003', 'btn_L_Bp', '低通', 'LP');
